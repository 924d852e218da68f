/*
 * Plain data holders with no logic. SupervisedAgent holds an agent's identity, contact details,
 * department, weight and skill level as strings. UnavailableCodes pairs a code with its
 * description and a default flag.
 */
namespace UnityDashboard
{
    internal class SupervisedAgent
    {
        public string UserId { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string HiraganaLastName { get; set; }
        public string HiraganaFirstName { get; set; }
        public string PhoneNumber { get; set; }
        public string Extension { get; set; }
        public string Department { get; set; }
        public string EmailAddress { get; set; }
        /// <summary>
        /// Weight and SkillLevel are stored as text; nothing here parses or validates them.
        /// </summary>
        public string Weight { get; set; }
        public string SkillLevel { get; set; }
    }

    public class UnavailableCodes
    {
        public bool Default { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }
}

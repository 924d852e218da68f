/*
 * Base Windows Forms user control for dashboard panels. A static constructor fills two shared
 * name-to-color tables once, and each instance creates its component container and turns on double
 * buffering for itself. SetDoubleBuffered is public and static, so it works on any control; it
 * sets the protected DoubleBuffered property through reflection and skips Remote Desktop sessions.
 * Exceptions from construction and from the reflection call are passed to
 * WallBoardApp.LogException and not rethrown. Dispose releases the container that
 * InitializeComponent created.
 */
using System;
using System.Collections.Generic;

namespace UnityDashboard {
    public class UCUnityDashboardBase : System.Windows.Forms.UserControl {

        /// <summary>
        /// Shared by every derived control. The two tables give different colors for the same name
        /// (Blue, Yellow), and only the Visual table has Mustard and Purple. Keys match
        /// case-sensitively, and indexing a missing name throws KeyNotFoundException.
        /// </summary>
        protected static Dictionary<string, System.Drawing.Color> DisplayColorDictionary;
        protected static Dictionary<string, System.Drawing.Color> VisualColorDictionary;
        /// <summary>
        /// Runs once, before the first use of the type. Add throws on a duplicate key, so each name
        /// may appear only once per table.
        /// </summary>
        static UCUnityDashboardBase() {
            DisplayColorDictionary = new Dictionary<string, System.Drawing.Color>();
            // The first FromArgb argument, 255, makes the color fully opaque; the other three are
            // red, green and blue.
            DisplayColorDictionary.Add( "Red", System.Drawing.Color.FromArgb( 255, 252, 106, 99 ) );
            DisplayColorDictionary.Add( "Blue", System.Drawing.Color.FromArgb( 255, 160, 194, 255 ) );
            DisplayColorDictionary.Add( "Orange", System.Drawing.Color.FromArgb( 255, 247, 165, 106 ) );
            DisplayColorDictionary.Add( "Yellow", System.Drawing.Color.FromArgb( 255, 255, 223, 0 ) );
            DisplayColorDictionary.Add( "Brown", System.Drawing.Color.FromArgb( 255, 121, 85, 73 ) );
            DisplayColorDictionary.Add( "Pink", System.Drawing.Color.FromArgb( 255, 255, 105, 180 ) );
            DisplayColorDictionary.Add( "Rose", System.Drawing.Color.FromArgb( 255, 212, 91, 158 ) );
            DisplayColorDictionary.Add( "Green", System.Drawing.Color.FromArgb( 255, 39, 174, 97 ) );
            DisplayColorDictionary.Add( "Gray", System.Drawing.Color.FromArgb( 255, 121, 143, 156 ) );

            VisualColorDictionary = new Dictionary<string, System.Drawing.Color>();
            VisualColorDictionary.Add( "Red", System.Drawing.Color.FromArgb( 255, 252, 106, 99 ) );
            VisualColorDictionary.Add( "Blue", System.Drawing.Color.FromArgb( 255, 42, 190, 245 ) );
            VisualColorDictionary.Add( "Orange", System.Drawing.Color.FromArgb( 255, 247, 165, 106 ) );
            VisualColorDictionary.Add( "Mustard", System.Drawing.Color.FromArgb( 255, 255, 186, 85 ) );
            VisualColorDictionary.Add( "Yellow", System.Drawing.Color.FromArgb( 255, 252, 207, 6 ) );
            VisualColorDictionary.Add( "Brown", System.Drawing.Color.FromArgb( 255, 121, 85, 73 ) );
            VisualColorDictionary.Add( "Pink", System.Drawing.Color.FromArgb( 255, 255, 105, 180 ) );
            VisualColorDictionary.Add( "Purple", System.Drawing.Color.FromArgb( 255, 145, 128, 221 ) );
            VisualColorDictionary.Add( "Green", System.Drawing.Color.FromArgb( 255, 39, 174, 97 ) );
            VisualColorDictionary.Add( "Gray", System.Drawing.Color.FromArgb( 255, 121, 143, 156 ) );
        }

        private System.ComponentModel.IContainer components = null;

        public UCUnityDashboardBase() {
            try {
                InitializeComponent();
                // Applies the same reflection helper to this control itself.
                SetDoubleBuffered( this );
            } catch( Exception ex ) {
                // A failure here is logged and swallowed, so the control is still created,
                // possibly without double buffering.
                WallBoardApp.LogException( "UCUnityDashboardBase", "UCUnityDashboardBase", ex );
            }
        }

        public static void SetDoubleBuffered( System.Windows.Forms.Control c ) {
            try {
                //Taxes: Remote Desktop Connection and painting
                //http://blogs.msdn.com/oldnewthing/archive/2006/01/03/508694.aspx
                if( System.Windows.Forms.SystemInformation.TerminalServerSession )
                    return;

                // DoubleBuffered is protected on Control, so it is looked up with NonPublic |
                // Instance flags to set it on a control of any type.
                System.Reflection.PropertyInfo aProp =
                      typeof( System.Windows.Forms.Control ).GetProperty(
                            "DoubleBuffered",
                            System.Reflection.BindingFlags.NonPublic |
                            System.Reflection.BindingFlags.Instance );

                // A null control makes SetValue throw; the catch below logs that.
                aProp.SetValue( c, true, null );
            } catch( Exception ex ) {
                WallBoardApp.LogException( "UCUnityDashboardBase", "SetDoubleBuffered", ex );
            }
        }

        protected override void Dispose( bool disposing ) {
            // components stays null only if InitializeComponent failed before it created the
            // container.
            if( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}

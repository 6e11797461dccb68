/*
 * Maps a string key to the forms before and after a step; the dictionary stays null until some
 * code assigns it.
 */
using JALNEDOR.Combined.Installer.UI;
using System.Collections.Generic;
using System.Windows.Forms;

namespace JALNEDOR.InGenious.Installer.UI.InstallationSteps.Navigation
{
    public static class Navigation
    {
        public static Dictionary<string, FormNode> FormNavigation
        {
            get; set;
        }
    }


    public class FormNode
    {
        public Form Previous { get; set; }
        public Form Next { get; set; }
    }
}

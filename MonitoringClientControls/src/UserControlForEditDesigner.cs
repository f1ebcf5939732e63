/*
 * Lets the Windows Forms designer edit chosen child controls of a PreferencesControl by
 * registering each of its panels, header groups, text box and buttons for design mode when the
 * designer starts.
 */
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Security.Permissions;

using BusinessLogic;

namespace Normeno.PriroNia.MonitoringClientControls
{
    [PermissionSet(SecurityAction.Demand, Name="FullTrust")]
    public class UserControlForEditDesigner : ParentControlDesigner
    {
        public override void Initialize(IComponent comp)
        {
            // The base call runs first so the designer is bound to the component before any child
            // is exposed.
            base.Initialize(comp);
            // The cast throws if this designer is attached to any other control type.
            PreferencesControl thisControl = (PreferencesControl)comp;
            // The second argument is the name the designer shows for the child, kept equal to its
            // property name.
            EnableDesignMode(thisControl.ProfileNameTextBox, "ProfileNameTextBox");
            EnableDesignMode(thisControl.ProfileDataPanel, "ProfileDataPanel");
            EnableDesignMode(thisControl.ActionsHeaderGroup, "ActionsHeaderGroup");
            EnableDesignMode(thisControl.ActionButtonsPanel, "ActionButtonsPanel");
            EnableDesignMode(thisControl.FilterHeaderGroup, "FilterHeaderGroup");
            EnableDesignMode(thisControl.FillPanel, "FillPanel");
            EnableDesignMode(thisControl.SaveProfileButton, "SaveProfileButton");
            EnableDesignMode(thisControl.CreateProfileButton, "CreateProfileButton");
            EnableDesignMode(thisControl.DeleteProfileButton, "DeleteProfileButton");
            EnableDesignMode(thisControl.CopyProfileButton, "CopyProfileButton");
        }
    }
}

/*
 * Each member is defined as the int value of the ClientPermissions member beside it, not as a
 * literal, so the two enums always share their values and a mask can be converted between them and
 * tested member by member. Because of [Flags], members combine with | and a combined value prints
 * as a list of names.
 */
using System;

namespace Normeno.PriroNia.MonitoringClientRemoting
{
    /// <summary>
    /// The permission mask AuthorizeUser gives, under the names the client tests it by: each is
    /// the bit of ClientPermissions with the same meaning.
    /// </summary>
    [Flags]
    public enum AgentSecurityFlags
    {
        ViewTerminals = (int)ClientPermissions.CanViewTerminals,
        ViewPayments = (int)ClientPermissions.CanViewPayments,
        ViewIncassations = (int)ClientPermissions.CanViewIncassations,
        PerformTerminalTasks = (int)ClientPermissions.CanPerformCommands,
        AddTerminals = (int)ClientPermissions.CanAddTerminal,
        DeleteTerminals = (int)ClientPermissions.CanDeleteTerminal,
        CancelPayments = (int)ClientPermissions.CanCancelPayments,
        /// <summary>
        /// ManageCabInfo carries the value of CanManageUsers, so testing it tests that right.
        /// </summary>
        ManageCabInfo = (int)ClientPermissions.CanManageUsers,
        ManageCabSubdealers = (int)ClientPermissions.CanManageSubdealers,
        ViewPreprocessing = (int)ClientPermissions.CanViewPreprocessing,
        ManageProfiles = (int)ClientPermissions.CanManageAllProfiles,
        SetGateProfiles = (int)ClientPermissions.CanSetGateProfiles,
        /// <summary>
        /// Superadminness takes AdminGroup's value whole. A flag test ((mask &amp; flag) == flag)
        /// passes only when every bit of that value is set.
        /// </summary>
        Superadminness = (int)ClientPermissions.AdminGroup,
        ExecutePayments = (int)ClientPermissions.CanExecutePayments,
        ViewReports = (int)ClientPermissions.CanViewReports,
        ChangeDealerAccounts = (int)ClientPermissions.CanChangeDealerAccounts,
        ManagePointProfiles = (int)ClientPermissions.CanManagePointProfiles,
        ManageInterfaceProfiles = (int)ClientPermissions.CanManageInterfaceProfiles,
        ManageDealerRewards = (int)ClientPermissions.CanManageDealerRewards,
        AllowViewProcessings = (int)ClientPermissions.CanViewProcessings,
        ViewTasks = (int)ClientPermissions.CanViewTasks,
        /// <summary>
        /// ManageCabUsers and ManageNotifyPost are set from the view rights CanViewCabUsers and
        /// CanViewNotify, so testing them tests those bits.
        /// </summary>
        ManageCabUsers = (int)ClientPermissions.CanViewCabUsers,
        ManageNotifyPost = (int)ClientPermissions.CanViewNotify,
        ConfirmCabCommands = (int)ClientPermissions.CanConfirmCommand,
        ViewSubdealers = (int)ClientPermissions.CanViewSubdealers,
        ViewUsers = (int)ClientPermissions.CanViewUsers,
        ChangeTerminalParameters = (int)ClientPermissions.CanChangeTerminalParameters
    }
}

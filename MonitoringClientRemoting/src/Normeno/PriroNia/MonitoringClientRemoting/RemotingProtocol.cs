/*
 * Declares the contract shared by the monitoring client and its remote service: small delegate
 * types, the permission flags, a supplier of the client handle, and IRemoteServiceProvider, whose
 * calls carry report, criterion, profile and dictionary data. Most service calls take a client id
 * object first; AuthorizeUser takes none and returns an object, with permissions and subdealer id
 * as out values.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Normeno.PriroNia.MonitoringClientRemoting.Reports;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions;
using System.Data;
using BusinessLogic;
using Storages.Base;
using Domain.Profiles;

namespace Normeno.PriroNia.MonitoringClientRemoting
{
    /// <summary>
    /// A parameterless Action; generic uses such as Action&lt;IReportRow&gt; in IReportTable still
    /// resolve to System.Action&lt;T&gt;.
    /// </summary>
    public delegate void Action();

    public delegate string StringFunc();

    public delegate bool StringPredicate(string aValue);

    /// <summary>
    /// Bit flags: each member but NotLogged is a distinct power of two, so rights combine with |
    /// and are tested with &amp;; bit 0x1 is not assigned. The permissions int from AuthorizeUser
    /// can be cast to this type.
    /// </summary>
    public enum ClientPermissions
    {
        /// <summary>
        /// Zero has no flag bits, so testing it with &amp; never succeeds; compare for equality
        /// instead.
        /// </summary>
        NotLogged = 0,
        CanViewTerminals = 0x00000002,
        CanViewPayments = 0x00000004,
        CanViewIncassations = 0x00000008,
        CanPerformCommands = 0x00000010,
        CanAddTerminal = 0x00000020,
        CanDeleteTerminal = 0x00000040,
        CanCancelPayments = 0x00000080,
        CanViewAllTerminals = 0x00000100,
        CanManageUsers = 0x00000200,
        CanManageSubdealers = 0x00000400,
        CanViewPreprocessing = 0x00000800,
        CanManageAllProfiles = 0x00001000,
        CanBeWebServer = 0x00002000,
        CanSetGateProfiles = 0x00004000,
        AdminGroup = 0x00008000,
        CanExecutePayments = 0x00010000,
        CanViewReports = 0x00020000,
        CanChangeDealerAccounts = 0x00040000,
        CanManagePointProfiles = 0x00080000,
        CanManageInterfaceProfiles = 0x00100000,
        CanManageDealerRewards = 0x00200000,
        CanViewProcessings = 0x00400000,
        CanViewTasks = 0x00800000,
        CanViewCabUsers = 0x01000000,
        CanViewNotify = 0x02000000,
        CanConfirmCommand = 0x04000000,
        CanViewSubdealers = 0x08000000,
        CanViewUsers = 0x10000000,
        CanChangeTerminalParameters = 0x20000000
    }

    public interface IRemoteClientSupplier
    {
        Object GetClient();
    }

    public interface IRemoteServiceProvider
    {
        object AuthorizeUser(string connectionID, string ip, string login, string password, out int permissions, out int subdealerID, out Boolean strongKeys);
        int[] GetAccountTerminals(object clientId, string login);
        void SetAccountTerminals(object clientId, string login, int[] terminals);
        string CheckGateProfile(object clientId, int gateProfileID);
        DataTable GetReport(object clientId, PrimitiveReport aReport);
        Storages.Base.Container GetSmartPointProfile(Object clientId, int profileId);
        Container CommitChanges(Object clientId, ModificationContainer container);
        Container GetProviderDataForCashDesk(Object clientId, int providerId, int profileId);
        Response ExecuteCommand(Object clientId, TransferObject transferCommand);
        Response GetProviderGroupsAndProcessings(Object clientId);
        /// <summary>
        /// ValuesListCriterion.GetPossibleValuesTableBy sends itself here; criteria are marked
        /// Serializable so remoting can copy them.
        /// </summary>
        QueryResult GetCriterionValues(Object clientId, ValuesListCriterion aCriterion);
        void ActivateUserWithPassword(Object clientId, string newPassword, string publicKey);
        Container GetAdSettings(Object clientId, int profileId);
        List<GateProfileData> GetGateProfileData(Object clientId, int gateProfileId);
        void SaveGateProfileData(Object clientId, int profileId, String profileName, List<GateProfileData> data);
        IList GetRewardProfiles(Object clientId, int subdealerId);
        /// <summary>
        /// Two overloads: one names the table and columns as text, the other gives an entity type.
        /// </summary>
        IList<Hashtable> GetDictionaryTable(Object clientId, String table, String idColumn, String nameColumn, String extraSql);
        IList<Hashtable> GetDictionaryTable(Object clientId, Type entityClass, String id, String name, String extraSql); 
    }
}

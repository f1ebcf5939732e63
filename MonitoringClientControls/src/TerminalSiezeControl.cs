using System;
using System.ComponentModel;

namespace Normeno.PriroNia.MonitoringClientControls
{
    public class TerminalSiezeControl : TerminalSelectionControl
    {
        /// <summary>
        /// Terminals assigned to the account as read at the last table update, sorted ascending so
        /// Array.BinarySearch can be used on it; it stays null until a table update has run, so the
        /// two difference properties below need one first.
        /// </summary>
        private int[] prevTerminals;

        public string Login;

        private enum TransactionType
        {
            TableUpdate,
            TerminalSieze
        }
        /// <summary>
        /// Chooses what both DoTransaction and CompleteTransaction do; each public entry point sets
        /// it before starting, so both phases of one run take the same branch.
        /// </summary>
        private TransactionType transactionType;

        public event EventHandler SiezeComplete;

        public TerminalSiezeControl(int subdealerID, string login, bool allowViewAllTerminals)
            : base()
        {
            InitializeComponent();
            SubdealerID = subdealerID;
            Login = login;
            ViewAllTerminals = allowViewAllTerminals;
        }

        public bool ViewAllTerminals
        {
            set
            {
                if (!value)
                    SubdealerID = SubdealerID;
            }
        }

        public TerminalSiezeControl()
        {
            InitializeComponent();
        }

        public void RunSiezing()
        {
            transactionType = TransactionType.TerminalSieze;
            RunTransaction();
        }

        public void DoSiezingTransaction()
        {
            transactionType = TransactionType.TerminalSieze;
            DoTransaction();
        }

        /// <summary>
        /// Loading the control starts a table update, so the grid and the account's current
        /// terminals are fetched before the user edits anything.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            UpdateTable();
        }

        public void UpdateTable()
        {
            transactionType = TransactionType.TableUpdate;
            RunTransaction();
        }

        public void DoUpdateTableTransaction()
        {
            transactionType = TransactionType.TableUpdate;
            DoTransaction();
        }

        /// <summary>
        /// A table update lets the base class load its data, then reads the account's terminals and
        /// sorts them. A seize sends the whole current Selection as the account's terminal set, not
        /// just the changes.
        /// </summary>
        protected override void DoTransaction()
        {
            if (TransactionType.TableUpdate == transactionType)
            {
                base.DoTransaction();
                prevTerminals = RemoteServiceProvider.Bridge.GetAccountTerminals(
                    RemoteServiceProvider.ClientId, Login);
                Array.Sort(prevTerminals);
            }
            else
            {
                int[] terminals = Selection;
                RemoteServiceProvider.Bridge.SetAccountTerminals(
                    RemoteServiceProvider.ClientId, Login, terminals);
            }
        }

        public override void CompleteTransaction(bool success)
        {
            if (TransactionType.TableUpdate == transactionType)
            {
                base.CompleteTransaction(success);
                // After the base class has refreshed the table, the selection is set to the
                // account's current terminals so the user starts from what is assigned now.
                Selection = prevTerminals;
            }
            else
            {
                // SiezeComplete is raised only for a successful seize, never after a table update.
                if (success && null != SiezeComplete)
                    SiezeComplete(this, new EventArgs());
            }
        }

        public int[] NewlySelectedTerminals
        {
            get
            {
                // Each selected id is searched in the sorted prevTerminals, so Selection itself
                // need not be sorted: with prevTerminals {2,5,9} and Selection {5,7}, this returns
                // {7}.
                return Array.FindAll(Selection, delegate(int id) { return Array.BinarySearch(prevTerminals, id) < 0; });
            }
        }

        public int[] DeselectedTerminals
        {
            get
            {
                int[] currentSelection = Selection;
                // currentSelection is sorted because it is binary-searched below: with
                // prevTerminals {2,5,9} and Selection {7,5}, it becomes {5,7} and the result is
                // {2,9}.
                Array.Sort(currentSelection);
                return Array.FindAll(prevTerminals, delegate(int id) { return Array.BinarySearch(currentSelection, id) < 0; });
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion

        private System.ComponentModel.IContainer components;
    }
}

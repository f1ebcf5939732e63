/*
 * Edits commission schemes. It loads the current dealer's ComissionProfile list and the selected
 * profile's comissions, shows them as an editable grid of day, time and amount ranges, and writes
 * the grid back into the profile on save. A stored comission keeps only a start day, a start time,
 * a lower amount bound and a signed fee. GetComissionDataTableFromProfile derives the upper
 * bounds, BuildComissionTable derives the end days and end times and fills the grid, and
 * GetComissionsForSave reads the start values back. Editing a cell turns off saving and the sample
 * check until the apply button rebuilds the grid from its cells. Profiles are loaded, copied,
 * deleted and saved through commands run by CommandsManager.Default.Executor.
 */
namespace Normeno.PriroNia.MonitoringClientControls
{
    using System;
    using System.Data;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;
    using Normeno.PriroNia.MonitoringClientRemoting;
    using XPDataTable;
    using XPTable.Models;
    using XPTable.Editors;
    using XPTable.Events;
    using Domain;
    using BusinessLogic;
    using Domain.Core;
    using Domain.Profiles;
    using BusinessLogic.Commands;
    using BusinessLogic.Commands.Profiles;
    using BusinessLogic.Commands.Core;

    public class ComissionPreferencesView : PreferencesView
    {
        /// <summary>
        /// Set only by UpdateProfilesList. SelectedProfile and LoadProfilesListFromCache read it,
        /// so both fail with a null list until UpdateProfilesList has run.
        /// </summary>
        List<ComissionProfile> profiles;

        private System.ComponentModel.IContainer components;
        private PreferencesControl preferencesControl;
        /// <summary>
        /// Holds nine columns in grid order: number, start day, end day, start time, end time,
        /// lower bound, upper bound, fee and type. Every Cells[...] index and every ColumnsNameMap
        /// key in this class assumes this order.
        /// </summary>
        private XPTable.Models.ColumnModel comissionsColumnModel;
        private XPTable.Models.NumberColumn numberColumn;
        private XPTable.Models.ComboBoxColumn startDayColumn;
        private XPTable.Models.TextColumn endDayColumn;
        private XPTable.Models.TextColumn startTimeColumn;
        private XPTable.Models.TextColumn endTimeColumn;
        private XPTable.Models.NumberColumn minAmountColumn;
        private XPTable.Models.NumberColumn maxAmountColumn;
        private XPTable.Models.TextColumn comissionAmountColumn;
        private XPTable.Models.ComboBoxColumn comissionTypeColumn;
        /// <summary>
        /// Filled only by assigning its DataTable in BuildComissionTable. Every reader walks
        /// TableModel.Rows and takes cells by column index.
        /// </summary>
        private XPDataTable comissionTable;
        private System.Windows.Forms.Panel comissionCheckPanel;
        private System.Windows.Forms.TextBox comissionCheckAmountTextBox;
        private System.Windows.Forms.TextBox comissionCheckResultTextBox;
        private System.Windows.Forms.TextBox comissionCheckTimeTextBox;
        private System.Windows.Forms.ComboBox comissionCheckDayComboBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton deleteComissionStringsButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton commitComissionButton;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.RichTextBox richTextBox2;

        // Максимально номинал, которым может ограничиться диапазон шагов (100 млн)
        int maxNominal = 100000000;
        /// <summary>
        /// Index 0 is Monday, so day number d maps to dayNames[d - 1]. Grid cells show translated
        /// names, so the readers below accept either the raw name or its translation.
        /// </summary>
        string[] dayNames = { "Понедельник", "Вторник", "Среда", "Четверг", "Пятница", "Суббота", "Воскресенье" };
        /// <summary>
        /// Index 0 marks a fixed sum and index 1 a percentage. Readers compare cell text only
        /// against index 0, so any other type text is read as a percentage.
        /// </summary>
        string[] comissionTypeNames = { Translator.Get("Ден.ед."), "%" };

        public ComissionPreferencesView()
        {
            InitializeComponent();
        }

        public override void RefreshColors()
        {
            base.RefreshColors();
            // The grid is painted on its own here because it is not covered by base.RefreshColors.
            InterfaceSettings.PaintXPTable(this.comissionTable);
        }

        public override void Initialize()
        {
            base.Initialize();
            // The keys are the grid's column indices, and the names become the column names of the
            // table that BuildComissionTable creates.
            this.comissionTable.ColumnsNameMap = new Dictionary<int, string>();
            this.comissionTable.ColumnsNameMap[0] = "Number";
            this.comissionTable.ColumnsNameMap[1] = "StartDay";
            this.comissionTable.ColumnsNameMap[2] = "EndDay";
            this.comissionTable.ColumnsNameMap[3] = "StartTime";
            this.comissionTable.ColumnsNameMap[4] = "EndTime";
            this.comissionTable.ColumnsNameMap[5] = "MinAmount";
            this.comissionTable.ColumnsNameMap[6] = "MaxAmount";
            this.comissionTable.ColumnsNameMap[7] = "Comission";
            this.comissionTable.ColumnsNameMap[8] = "ComissionType";
        }

        /// <summary>
        /// Runs a linear search of profiles on every access, keyed on the selection id. It throws
        /// if profiles has not been loaded yet.
        /// </summary>
        public ComissionProfile SelectedProfile
        {
            get
            {
                // Returns null when no profile has the selected id.
                return this.profiles.Find(delegate(ComissionProfile each) { return each.Id == this.selectedProfileID; });
            }
        }

        public override PreferencesControl MainControl
        {
            get { return this.preferencesControl; }
        }

        protected override string Description
        {
            get
            {
                return
@"Для начала работы с редактором справа выберите схему комиссии

В данном разделе настраиваются схемы доп.комиссий
";
            }
        }

        protected override void UpdateProfileData()
        {
            base.UpdateProfileData();

            // The profile's comissions are loaded here before UpdateProfileDataControl reads them
            // from SelectedProfile.
            var loadCommand = new LoadComissionProfileCommand() { UserData = UI.userData, Profile = SelectedProfile };
            Response loadResponse = CommandsManager.Default.Executor.Execute(loadCommand);
            // Only the comissions are taken from the loaded profile. The object held in profiles
            // stays the one that SelectedProfile returns.
            this.SelectedProfile.Comissions = loadResponse.GetOne<ComissionProfile>().Comissions;

            this.tableCache = new DataTable();
        }

        /// <summary>
        /// Profile comissions first become (Day, Time, Nominal, Comission) rows with upper bounds,
        /// and BuildComissionTable then turns those rows into grid rows.
        /// </summary>
        protected override void UpdateProfileDataControl()
        {
            base.UpdateProfileDataControl();

            DataTable dbTable = GetComissionDataTableFromProfile();
            this.BuildComissionTable(dbTable);
        }

        /// <summary>
        /// Replaces comissionTable's data from scratch, so any grid content that is not in
        /// inputTable is lost. Loading a profile and the apply button both come through here.
        /// </summary>
        private void BuildComissionTable(DataTable inputTable)
        {
            DataTable outputTable = new DataTable();
            // Columns are added in ColumnsNameMap order, so each DataTable position matches the
            // grid column with the same index.
            outputTable.Columns.Add(this.comissionTable.ColumnsNameMap[0], typeof(Int32));
            outputTable.Columns.Add(this.comissionTable.ColumnsNameMap[1], typeof(String));
            outputTable.Columns.Add(this.comissionTable.ColumnsNameMap[2], typeof(String));
            outputTable.Columns.Add(this.comissionTable.ColumnsNameMap[3], typeof(String));
            outputTable.Columns.Add(this.comissionTable.ColumnsNameMap[4], typeof(String));
            outputTable.Columns.Add(this.comissionTable.ColumnsNameMap[5], typeof(Int32));
            outputTable.Columns.Add(this.comissionTable.ColumnsNameMap[6], typeof(Int32));
            outputTable.Columns.Add(this.comissionTable.ColumnsNameMap[7], typeof(String));
            outputTable.Columns.Add(this.comissionTable.ColumnsNameMap[8], typeof(String));

            // Builds the grid from rows of (Day, Time, Nominal, Comission), where Nominal is the
            // upper bound of an amount step and the sign of Comission carries the type: a value of
            // 0 or more is a fixed sum, a negative value is a percentage. The grid shows, for each
            // row, a day range, a time range, an amount range, the fee and its type.
            Int32 MaxNominal = this.maxNominal;
           
            // Tree of day -> start time in minutes -> amount upper bound -> fee. A later row with
            // the same day, time and amount overwrites the earlier one.
            Dictionary<Int32, DayNode> dayMap = new Dictionary<Int32, DayNode>();

            // Построим дерево
            foreach (DataRow row in inputTable.Rows)
            {
                // День
                Int32 day = (Int32)row["Day"];
                // Days are numbered 1 (Monday) to 7 (Sunday). Any other value, including the 8
                // that a failed day-name lookup yields, drops the row.
                if (day < 1 || day > 7) 
                    continue;
                DayNode dayNode;
                if (dayMap.ContainsKey(day))
                    dayNode = dayMap[day];
                else
                {
                    dayNode = new DayNode();
                    dayNode.timeMap = new Dictionary<Int32, TimeNode>();
                    dayMap[day] = dayNode;
                }

                // Время
                Int32 time = (Int32)row["Time"];
                // Time is minutes since midnight, so 0..1440 is accepted. 1440 is the end of day,
                // shown as "24:00".
                if (time < 0 || time > 1440)
                    continue;
                TimeNode timeNode;
                if (dayNode.timeMap.ContainsKey(time))
                    timeNode = dayNode.timeMap[time];
                else
                {
                    timeNode = new TimeNode();
                    timeNode.amountMap = new Dictionary<Int32, Double>();
                    dayNode.timeMap[time] = timeNode;
                }

                // Сумма
                Int32 amount = (Int32)row["Nominal"];
                // The row has already created its day and time nodes before this check, so a
                // negative amount still leaves those nodes in place.
                if (amount < 0) 
                    continue;

                // Комиссия
                Double comission = (Double)row["Comission"];
                timeNode.amountMap[amount] = comission;                
            }

            // Добавим недостающие строки
            // 1) Для понедельника (time=0, amount=0)
            if (!dayMap.ContainsKey(1))
            {
                // Monday is forced in so that the day ranges always start at day 1. With no input
                // rows at all, the grid gets a single row: Monday to Sunday, 0:00 to 24:00,
                // amounts 0 to 100000000, fee 0.
                DayNode dayNode = new DayNode();
                dayNode.timeMap = new Dictionary<Int32, TimeNode>();
                dayMap[1] = dayNode;
            }
            // Each present day gets a 0:00 time node, and each time node gets an entry at
            // MaxNominal with fee 0. Together these cover the whole day and every amount. For
            // example, a day whose only row starts at 9:00 gains a 0:00 row covering 0 to
            // 100000000 at fee 0.
            foreach (var dayNode in dayMap.Values)
            {
                if (!dayNode.timeMap.ContainsKey(0))
                {
                    TimeNode timeNode = new TimeNode();
                    timeNode.amountMap = new Dictionary<Int32, Double>();
                    dayNode.timeMap[0] = timeNode;
                }
                foreach (var timeNode in dayNode.timeMap.Values)
                {
                    if (!timeNode.amountMap.ContainsKey(MaxNominal))
                        timeNode.amountMap[MaxNominal] = 0.0;
                }
            }
            

            // Запишем в output
            Int32 day1 = 7;
            // Days are walked from Sunday down so that each present day's end day is known. It is
            // the day before the next present day, or Sunday for the last one. For example, with
            // days 1 and 5 present, day 5 covers 5..7 and day 1 covers 1..4.
            for (Int32 day = day1; day >= 1; day--)
            {
                if (!dayMap.ContainsKey(day))
                    continue;

                Dictionary<Int32, TimeNode> timeMap = dayMap[day].timeMap;
                List<Int32> times = new List<Int32>();
                foreach (Int32 time in timeMap.Keys)
                {
                    times.Add(time);
                }
                // The ascending sort lets the backward walk below reach the latest start time
                // first.
                times.Sort();
                // The end time starts at 24:00 and becomes the start of the following time node as
                // times are walked downward. For example, starts 0 and 540 give 9:00–24:00 and
                // 0:00–9:00.
                Int32 time2 = 60*24;
                for (Int32 tk = times.Count - 1; tk >= 0; tk--)
                {
                    Int32 time = times[tk];

                    Dictionary<Int32, Double> amountMap = timeMap[time].amountMap;
                    List<Int32> amounts = new List<Int32>();
                    foreach (Int32 amount in amountMap.Keys)
                    {
                        amounts.Add(amount);
                    }
                    // The ascending sort is what lets each lower bound chain from the previous
                    // upper bound.
                    amounts.Sort();
                    // j restarts at 0 for every time node, so the numbers in column 0 repeat until
                    // EndSort renumbers the rows.
                    Int32 j = 0;
                    // Lower bounds are derived from the previous upper bound plus 1. For example,
                    // upper bounds 999 and 100000000 give the ranges 0–999 and 1000–100000000.
                    Int32 amount1 = 0;
                    for (Int32 i = 0; i < amounts.Count; i++)
                    {
                        Int32 amount = amounts[i];
                        Double comission = amountMap[amount];
                        // The fee is written as its absolute value, and the sign picks the type
                        // name. The day names are translated here, which is why the readers also
                        // match translated names.
                        outputTable.Rows.Add(new object[]
                          {
                             j++,
                             MultilingualSupport.MultilingualManager.Current.GetTranslationFor(dayNames[day - 1]),
                             MultilingualSupport.MultilingualManager.Current.GetTranslationFor(dayNames[day1 - 1]),
                             this.formatTime(time),
                             this.formatTime(time2),
                             amount1,
                             amount,
                             comission >= 0 ? comission : -comission,
                             this.comissionTypeNames[comission >= 0 ? 0 : 1]
                          });

                        amount1 = amount+1;
                    }
                    time2 = time;
                }
                day1 = day-1;
            }

            // The colouring and the sort below work on TableModel.Rows as they stand after this
            // assignment.
            this.comissionTable.DataTable = outputTable;

            // Перекрасим ячейки 1,3,5,7
            var cellColorGray = Color.FromArgb(this.comissionTable.BackColor.R - 15, 
                                               this.comissionTable.BackColor.G - 15, 
                                               this.comissionTable.BackColor.B - 15);
            foreach (Row xpRow in this.comissionTable.TableModel.Rows)
            {
                xpRow.Cells[0].BackColor = cellColorGray;
                xpRow.Cells[2].BackColor = cellColorGray;
                xpRow.Cells[4].BackColor = cellColorGray;
                xpRow.Cells[6].BackColor = cellColorGray;
            }

            // The number column is normally unsortable. It is enabled only for this call so that
            // the sort raises EndSort, which renumbers the rows 1..n, and is then locked again.
            this.numberColumn.Sortable = true;
            this.comissionTable.Sort(0, SortOrder.Ascending);
            this.numberColumn.Sortable = false;
        }

        /// <summary>
        /// Replaces profiles with all comission profiles of the current dealer. UpdateProfileData
        /// loads the comissions of the selected profile separately.
        /// </summary>
        protected override void UpdateProfilesList()
        {
            var loadCommand = new LoadAllComissionProfilesCommand() { EntityClass = typeof(ComissionProfile), DealerId = UI.userData.CurrentDealer.Id };
            Response loadResponse = CommandsManager.Default.Executor.Execute(loadCommand);

            this.profiles = loadResponse.GetAll<ComissionProfile>();
        }

        /// <summary>
        /// Adds one entry per profile after the base call. It reads the profiles field as it is and
        /// does not reload it.
        /// </summary>
        protected override void LoadProfilesListFromCache()
        {
            base.LoadProfilesListFromCache();

            foreach (ComissionProfile p in profiles)
            {
                this.profilesList.Add(new NameIDFour(p.Name, p.Id, p.DealerId, p.AccessType));
            }
        }

        /// <summary>
        /// Hands the profile selected at this moment to the delete command after the base handling.
        /// The command's response is not read.
        /// </summary>
        protected override void DeleteProfile()
        {
            base.DeleteProfile();

            var deleteCommand = new DeleteComissionProfileCommand() { UserData = UI.userData, Profile = SelectedProfile };
            CommandsManager.Default.Executor.Execute(deleteCommand);
        }

        /// <summary>
        /// The suffix format is dd-MM-yyyy HH:mm:ss on a 24-hour clock. Only the word between the
        /// name and the timestamp goes through translation.
        /// </summary>
        protected override void CopyProfile(string name)
        {
            // The suffix with the date and time down to the second keeps copies of the same scheme
            // distinguishable by name.
            name += " " + MultilingualSupport.MultilingualManager.Current.GetTranslationFor("копия") + " " + DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss");

            var copyCommand = new CopyComissionProfileCommand() { UserData = UI.userData, Name = name, Profile = SelectedProfile };
            CommandsManager.Default.Executor.Execute(copyCommand);
        }

        /// <summary>
        /// Reads the grid back into the (Day, Time, Nominal, Comission) form that
        /// BuildComissionTable takes. Nominal comes from column 6, the upper bound. Any parse
        /// failure leaves time, amount or fee at 0 for that row and does not drop it. An unknown
        /// day name gives day 8.
        /// </summary>
        private DataTable GetComissionDataTable()
        {
            DataTable data = new DataTable();

            data.Columns.Add("Day", typeof(Int32));
            data.Columns.Add("Time", typeof(Int32));
            data.Columns.Add("Nominal", typeof(Int32));
            data.Columns.Add("Comission", typeof(Double));

            foreach (Row xpr in this.comissionTable.TableModel.Rows)
            {
                Int32 _day = 1;
                for (; _day <= 7; _day++)
                {
                    if (this.dayNames[_day - 1] == xpr.Cells[1].Text
                        || MultilingualSupport.MultilingualManager.Current.GetTranslationFor(this.dayNames[_day - 1]) == xpr.Cells[1].Text)
                        break;
                }
              
                Int32 _time = 0;
                Int32 _amount = 0;
                Double _comission = 0;
                // The three parses share one try, so a bad start time also skips the amount and
                // the fee and leaves both at 0. A time with no colon makes IndexOf return -1, and
                // the Substring call then throws.
                try
                {
                    String _timeString = xpr.Cells[3].Text;
                    _time = Int32.Parse(_timeString.Substring(0, _timeString.IndexOf(':')))*60
                            + Int32.Parse(_timeString.Substring(_timeString.IndexOf(':') + 1));
                    _amount = Int32.Parse((((xpr.Cells[6]).Data).ToString()));
                    _comission = MonitoringClientRemoting.Tools.ParseNumber(xpr.Cells[7].Text);
                }
                catch { }

                // A fee whose type text equals the fixed-sum name stays positive. Any other type
                // text negates it.
                data.Rows.Add(new object[] 
                { 
                    _day,
                    _time,
                    _amount,
                    (xpr.Cells[8].Text == this.comissionTypeNames[0] ? 1 : -1) * _comission
                });
            }
            return data;
        }

        /// <summary>
        /// Matches GetComissionDataTable except that Nominal holds the lower bound from column 5.
        /// comissionCheck relies on this to compare a sample amount with the start of each row's
        /// range.
        /// </summary>
        private DataTable GetComissionDataTableForSave()
        {
            DataTable data = new DataTable();

            data.Columns.Add("Day", typeof(Int32));
            data.Columns.Add("Time", typeof(Int32));
            data.Columns.Add("Nominal", typeof(Int32));
            data.Columns.Add("Comission", typeof(Double));

            foreach (Row xpr in this.comissionTable.TableModel.Rows)
            {
                Int32 _day = 1;
                for (; _day <= 7; _day++)
                {
                    if (this.dayNames[_day - 1] == xpr.Cells[1].Text
                        || MultilingualSupport.MultilingualManager.Current.GetTranslationFor(this.dayNames[_day - 1]) == xpr.Cells[1].Text)
                        break;
                }
              
                Int32 _time = 0;
                Int32 _amount = 0;
                Double _comission = 0;
                try
                {
                    String _timeString = xpr.Cells[3].Text;
                    _time = Int32.Parse(_timeString.Substring(0, _timeString.IndexOf(':')))*60
                            + Int32.Parse(_timeString.Substring(_timeString.IndexOf(':') + 1));
                    // Column 5 is the lower bound, which BuildComissionTable derived from the
                    // previous row's upper bound plus 1.
                    _amount = Int32.Parse((((xpr.Cells[5]).Data).ToString()));
                    _comission = MonitoringClientRemoting.Tools.ParseNumber(xpr.Cells[7].Text);
                }
                catch { }

                data.Rows.Add(new object[] 
                { 
                    _day,
                    _time,
                    _amount,
                    (xpr.Cells[8].Text == this.comissionTypeNames[0] ? 1 : -1) * _comission
                });
            }
            return data;
        }

        /// <summary>
        /// Unlike GetComissionDataTable, this stores column 5, the lower bound, as Amount.
        /// GetComissionDataTableFromProfile turns lower bounds back into upper bounds.
        /// </summary>
        private List<Comission> GetComissionsForSave()
        {
            List<Comission> list = new List<Comission>();
            foreach (Row xpr in this.comissionTable.TableModel.Rows)
            {
                Int32 _day = 1;
                for (; _day <= 7; _day++)
                {
                    if (this.dayNames[_day - 1] == xpr.Cells[1].Text
                        || MultilingualSupport.MultilingualManager.Current.GetTranslationFor(this.dayNames[_day - 1]) == xpr.Cells[1].Text)
                        break;
                }
              
                Int32 _time = 0;
                Int32 _amount = 0;
                Double _comission = 0;
                try
                {
                    String _timeString = xpr.Cells[3].Text;
                    _time = Int32.Parse(_timeString.Substring(0, _timeString.IndexOf(':')))*60
                            + Int32.Parse(_timeString.Substring(_timeString.IndexOf(':') + 1));
                    _amount = Int32.Parse((((xpr.Cells[5]).Data).ToString()));
                    _comission = MonitoringClientRemoting.Tools.ParseNumber(xpr.Cells[7].Text);
                }
                catch { }

                // The type is encoded in the sign: the first type name (money) keeps the value
                // positive, and "%" negates it.
                _comission = (xpr.Cells[8].Text == this.comissionTypeNames[0] ? 1 : -1) * _comission;

                // The end day, end time and upper bound are not stored. They are derived again the
                // next time the profile is shown.
                Comission _c = new Comission();
                _c.Dow = _day;
                _c.TimeMinutes = _time;
                _c.Amount = _amount;
                _c.PrimitiveValue = _comission;

                list.Add(_c);
            }
            return list;
        }

        // 
        // При чтении хранимой таблицы мы проставляем верхнюю границу пошагового диапазона (для одного дня и времени) 
        // как (нижняя граница следующей строки - 1)
        //
        private DataTable GetComissionDataTableFromDBTable(DataTable inputTable)
        {
            DataTable outputTable = new DataTable();

            outputTable.Columns.Add("Day", typeof(Int32));
            outputTable.Columns.Add("Time", typeof(Int32));
            outputTable.Columns.Add("Nominal", typeof(Int32));
            outputTable.Columns.Add("Comission", typeof(Double));

            // Rows are taken in the order given. Each upper bound comes from the next row's
            // Nominal whatever that row's day or time, and the last row gets maxNominal. For
            // example, consecutive Nominal values 0 and 1000 give upper bounds 999 and 100000000.
            Int32 day = 0;
            Int32 timeInMinutes = 0;
            Int32 amountTo = 0;
            Double comission = 0;
            for (Int32 i = 0; i < inputTable.Rows.Count; i++)
            {
                DataRow row = inputTable.Rows[i];

                day = (Int32)row["Day"];
                timeInMinutes = 0;
                amountTo = 0;
                comission = 0;
                // The Day cast sits outside the try, so a Day that is not Int32 throws out of the
                // method. A failure inside the try leaves the remaining fields at 0, and the row
                // is still added.
                try
                {
                    timeInMinutes = (Int32)row["Time"];
                    if (i == inputTable.Rows.Count - 1)
                        amountTo = this.maxNominal;
                    else
                        amountTo = (Int32)inputTable.Rows[i + 1]["Nominal"] - 1;
                    comission = (Double)row["Comission"];
                }
                catch { }

                outputTable.Rows.Add(new object[] 
                { 
                    day,
                    timeInMinutes,
                    amountTo,
                    comission
                });
            }

            return outputTable;
        }

        private DataTable GetComissionDataTableFromProfile()
        {
            DataTable outputTable = new DataTable();

            outputTable.Columns.Add("Day", typeof(Int32));
            outputTable.Columns.Add("Time", typeof(Int32));
            outputTable.Columns.Add("Nominal", typeof(Int32));
            outputTable.Columns.Add("Comission", typeof(Double));

            Int32 day = 0;
            Int32 timeInMinutes = 0;
            Int32 amountTo = 0;
            Double comission = 0;

            // The same lower-to-upper conversion as above, applied to the profile's comissions
            // sorted by day, time and amount. The last step of each day and time gets maxNominal.
            List<Comission> comissionList = new List<Comission>(this.SelectedProfile.Comissions);
            comissionList.Sort(delegate(Comission a, Comission b)
            {
                int r = a.Dow.CompareTo(b.Dow);
                if (r == 0) r = a.TimeMinutes.CompareTo(b.TimeMinutes);
                if (r == 0) r = ((Int32)a.Amount).CompareTo((Int32)b.Amount);
                return r;
            });

            for (Int32 i = 0; i < comissionList.Count; i++)
            {
                Comission c = comissionList[i];

                day = c.Dow;
                timeInMinutes = 0;
                amountTo = 0;
                comission = 0;
                try
                {
                    timeInMinutes = c.TimeMinutes;
                    // For example, sorted entries (day 1, 0 min, 0), (day 1, 0 min, 1000) and (day
                    // 1, 540 min, 0) give upper bounds 999, 100000000 and 100000000, because the
                    // third entry starts a new time.
                    if (i == comissionList.Count - 1 || comissionList[i + 1].Dow != c.Dow || comissionList[i + 1].TimeMinutes != c.TimeMinutes)
                        amountTo = this.maxNominal;
                    else
                        amountTo = (Int32)(comissionList[i + 1].Amount - 1);
                    comission = c.PrimitiveValue;
                }
                catch { }

                outputTable.Rows.Add(new object[] 
                { 
                    day,
                    timeInMinutes,
                    amountTo,
                    comission
                });
            }

            return outputTable;
        }

        protected override void PrepareSavingProfile()
        {
            base.PrepareSavingProfile();

            // savingData is left empty. The grid's content travels in SelectedProfile.Comissions
            // instead.
            this.savingData = new DataSet();

            var comissions = this.GetComissionsForSave();
            // The stored set replaces the profile's comissions only in memory; SaveProfile
            // persists it.
            this.SelectedProfile.Comissions = new HashSet<Comission>(comissions);
        }

        /// <summary>
        /// Takes the name from savingName and sends the whole profile through one edit command. The
        /// comissions sent are whatever PrepareSavingProfile last put on the profile.
        /// </summary>
        protected override void SaveProfile()
        {
            base.SaveProfile();

            this.SelectedProfile.Name = this.savingName;

            var editCommand = new EditEntityCommand() { Entity = this.SelectedProfile };
            CommandsManager.Default.Executor.Execute(editCommand);
        }

        /// <summary>
        /// Does nothing. InitializeComponent hides the create button.
        /// </summary>
        protected override void CreateProfile()
        {
        }

        /// <summary>
        /// Pads minutes to two digits but not hours. For example, 545 gives "9:05" and 1440 gives
        /// "24:00".
        /// </summary>
        private string formatTime(int minutes)
        {
            return (minutes / 60).ToString() + ":" + (minutes % 60 > 9 ? "" : "0") + (minutes % 60).ToString();
        }

        private void comissionTable_BeginEditing(object sender, CellEditEventArgs e)
        {
            // While a cell is edited, saving and checking stay off until "Apply changes" rebuilds
            // the grid.
            this.saveProfileButton.Enabled = false;
            this.comissionCheckPanel.Enabled = false;
            if (!(e.Editor is ComboBoxCellEditor)) return;
            // Both combo editors are refilled at the start of each edit. The day list then shows
            // current translations, and the type list holds both type names.
            if (e.Column == 1)
            {
                ((ComboBoxCellEditor)e.Editor).Items.Clear();
                foreach (string dn in this.dayNames)
                {
                    ((ComboBoxCellEditor)e.Editor).Items.Add(MultilingualSupport.MultilingualManager.Current.GetTranslationFor(dn));
                }
            }
            if (e.Column == 8)
            {
                ((ComboBoxCellEditor)e.Editor).Items.Clear();
                ((ComboBoxCellEditor)e.Editor).Items.AddRange(this.comissionTypeNames);
            }
        }

        /// <summary>
        /// Numbers the rows 1 to n in TableModel order after any sort. This replaces the
        /// per-time-node numbering that BuildComissionTable writes.
        /// </summary>
        private void comissionTable_EndSort(object sender, ColumnEventArgs e)
        {
            Int32 i = 0;
            foreach (object row in this.comissionTable.TableModel.Rows)
            {
                (((Row)row).Cells[0]).Data = ++i;
            }
        }

        private void commitComissionButton_Click(object sender, EventArgs e)
        {
            // Rebuilding from the grid recomputes the end days, end times and lower bounds from
            // the edited cells before the check and save are re-enabled.
            this.BuildComissionTable(GetComissionDataTable());
            // The check runs on the rebuilt grid, so it sees the recomputed lower bounds.
            this.comissionCheck();
            this.saveProfileButton.Enabled = true;
            this.comissionCheckPanel.Enabled = true;
            this.DataChanged();
        }
        
        /// <summary>
        /// Finds the fee for the sample amount, time (H:MM) and day. Rows, ordered by day, time and
        /// lower bound, are scanned from the last one upward, and the first with Day, Time and
        /// lower bound all at or below the sample wins. If nothing matches, the previous result
        /// text stays. Any parse error shows "---".
        /// </summary>
        private void comissionCheck()
        {
            try
            {
                Int32 am = Int32.Parse(this.comissionCheckAmountTextBox.Text);
                // The text is split at the first colon into hours and minutes. For example, "9:30"
                // gives 570. A missing colon throws and shows "---".
                Int32 tim = Int32.Parse(this.comissionCheckTimeTextBox.Text.Substring(0, this.comissionCheckTimeTextBox.Text.IndexOf(':')))*60
                        + Int32.Parse(this.comissionCheckTimeTextBox.Text.Substring(this.comissionCheckTimeTextBox.Text.IndexOf(':') + 1));
                Int32 da = 1;
                // The loop stops at 7, so an unknown day name is treated as day 7.
                for (; da < 7; da++)
                {
                    if(this.dayNames[da-1]==this.comissionCheckDayComboBox.Text)
                        break;
                }
                
                // An empty filter returns every row, sorted by Day, Time and then Nominal, which
                // is the lower bound here. The three conditions are tested separately, so a row
                // from an earlier day also needs a start time at or below the sample's. For
                // example, rows (1, 0, 0, 10) and (1, 0, 1000, -2) with amount 2000 on day 1 at
                // 10:00 match the second row first, giving "2 % (40 ден.ед.)".
                DataRow[] comissions = GetComissionDataTableForSave().Select("", "Day, Time, Nominal");
                for (Int32 row = comissions.Length -1 ; row >= 0; row--)
                {
                    DataRow comission = comissions[row];
                    if (da >= (Int32)comission["Day"]
                            && tim >= (Int32)comission["Time"]
                            && am >= (Int32)comission["Nominal"]
                        )
                    {
                        Double comissionValue = (Double)comission["Comission"];
                        if (comissionValue >= 0)
                        {
                            this.comissionCheckResultTextBox.Text = comissionValue.ToString() + " ден.ед.";
                            return;
                        }
                        else
                        {
                            // A percentage fee is taken from the sample amount. For example, 2000
                            // at 1.5 % gives 30.
                            Double tto = ((am) * -comissionValue) / 100;
                            this.comissionCheckResultTextBox.Text = (-comissionValue).ToString() + " % (" + tto.ToString() + " ден.ед.)";
                            return;
                        }
                    }
                }
            }
            catch
            {
                this.comissionCheckResultTextBox.Text = "---";
                return;
            }
        }

        private void deleteComissionStringsButton_Click(object sender, EventArgs e)
        {
            // Removing a row changes SelectedItems, so the first item is taken again until none
            // remain.
            while (this.comissionTable.SelectedItems.Length!=0)
            {
                this.comissionTable.TableModel.Rows.Remove(this.comissionTable.SelectedItems[0]);
            }
            // Deleting does not rebuild the grid. The remaining rows keep their end days, end
            // times and lower bounds until the apply button is pressed.
            this.DataChanged();
        }

        /// <summary>
        /// Only marks the view as changed. Saving and the check stay off until the apply button is
        /// pressed.
        /// </summary>
        private void comissionTable_EditingStopped(object sender, XPTable.Events.CellEditEventArgs e)
        {
            this.DataChanged();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. It wires the apply and delete buttons, and the grid's BeginEditing,
        /// EditingStopped and EndSort events, to the handlers above. The check panel and both rich
        /// text boxes start hidden. Every grid column is unsortable, and the number, end day, end
        /// time and lower bound columns cannot be edited.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel9;
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel8;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComissionPreferencesView));
            this.preferencesControl = new PreferencesControl();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.richTextBox2 = new System.Windows.Forms.RichTextBox();
            this.commitComissionButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.comissionCheckPanel = new System.Windows.Forms.Panel();
            this.comissionCheckAmountTextBox = new System.Windows.Forms.TextBox();
            this.comissionCheckResultTextBox = new System.Windows.Forms.TextBox();
            this.comissionCheckTimeTextBox = new System.Windows.Forms.TextBox();
            this.comissionCheckDayComboBox = new System.Windows.Forms.ComboBox();
            this.comissionTable = new XPDataTable();
            this.comissionsColumnModel = new XPTable.Models.ColumnModel();
            this.numberColumn = new XPTable.Models.NumberColumn();
            this.startDayColumn = new XPTable.Models.ComboBoxColumn();
            this.endDayColumn = new XPTable.Models.TextColumn();
            this.startTimeColumn = new XPTable.Models.TextColumn();
            this.endTimeColumn = new XPTable.Models.TextColumn();
            this.minAmountColumn = new XPTable.Models.NumberColumn();
            this.maxAmountColumn = new XPTable.Models.NumberColumn();
            this.comissionAmountColumn = new XPTable.Models.TextColumn();
            this.comissionTypeColumn = new XPTable.Models.ComboBoxColumn();
            this.deleteComissionStringsButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonLabel9 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel8)).BeginInit();
            this.preferencesControl.ActionButtonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.ActionsHeaderGroup)).BeginInit();
            this.preferencesControl.ActionsHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.CopyProfileButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.CreateProfileButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.DeleteProfileButton)).BeginInit();
            this.preferencesControl.FillPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.FilterHeaderGroup)).BeginInit();
            this.preferencesControl.ProfileDataPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.SaveProfileButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commitComissionButton)).BeginInit();
            this.comissionCheckPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comissionTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteComissionStringsButton)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonLabel4
            // 
            kryptonLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            kryptonLabel4.AutoSize = true;
            kryptonLabel4.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            kryptonLabel4.Location = new System.Drawing.Point(3, 3);
            kryptonLabel4.Name = "kryptonLabel4";
            kryptonLabel4.Size = new System.Drawing.Size(64, 19);
            kryptonLabel4.TabIndex = 17;
            kryptonLabel4.TabStop = false;
            kryptonLabel4.Values.Text = "Проверка:";
            // 
            // kryptonLabel6
            // 
            kryptonLabel6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            kryptonLabel6.AutoSize = true;
            kryptonLabel6.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            kryptonLabel6.Location = new System.Drawing.Point(30, 31);
            kryptonLabel6.Name = "kryptonLabel6";
            kryptonLabel6.Size = new System.Drawing.Size(47, 19);
            kryptonLabel6.TabIndex = 19;
            kryptonLabel6.TabStop = false;
            kryptonLabel6.Values.Text = "Сумма:";
            // 
            // kryptonLabel7
            // 
            kryptonLabel7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            kryptonLabel7.AutoSize = true;
            kryptonLabel7.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            kryptonLabel7.Location = new System.Drawing.Point(30, 57);
            kryptonLabel7.Name = "kryptonLabel7";
            kryptonLabel7.Size = new System.Drawing.Size(46, 19);
            kryptonLabel7.TabIndex = 20;
            kryptonLabel7.TabStop = false;
            kryptonLabel7.Values.Text = "Время:";
            // 
            // kryptonLabel9
            // 
            kryptonLabel9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            kryptonLabel9.AutoSize = true;
            kryptonLabel9.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            kryptonLabel9.Location = new System.Drawing.Point(13, 109);
            kryptonLabel9.Name = "kryptonLabel9";
            kryptonLabel9.Size = new System.Drawing.Size(64, 19);
            kryptonLabel9.TabIndex = 24;
            kryptonLabel9.TabStop = false;
            kryptonLabel9.Values.Text = "Комиссия:";
            // 
            // kryptonLabel8
            // 
            kryptonLabel8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            kryptonLabel8.AutoSize = true;
            kryptonLabel8.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            kryptonLabel8.Location = new System.Drawing.Point(34, 83);
            kryptonLabel8.Name = "kryptonLabel8";
            kryptonLabel8.Size = new System.Drawing.Size(40, 19);
            kryptonLabel8.TabIndex = 23;
            kryptonLabel8.TabStop = false;
            kryptonLabel8.Values.Text = "День:";
            // 
            // preferencesControl.ActionButtonsPanel
            // 
            this.preferencesControl.ActionButtonsPanel.BackColor = System.Drawing.Color.Transparent;
            this.preferencesControl.ActionButtonsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.preferencesControl.ActionButtonsPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.preferencesControl.ActionButtonsPanel.Location = new System.Drawing.Point(1, 28);
            this.preferencesControl.ActionButtonsPanel.Name = "ActionButtonsPanel";
            this.preferencesControl.ActionButtonsPanel.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.preferencesControl.ActionButtonsPanel.Size = new System.Drawing.Size(186, 150);
            this.preferencesControl.ActionButtonsPanel.TabIndex = 16;
            // 
            // preferencesControl.ActionsHeaderGroup
            // 
            this.preferencesControl.ActionsHeaderGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.preferencesControl.ActionsHeaderGroup.HeaderVisibleSecondary = false;
            this.preferencesControl.ActionsHeaderGroup.Location = new System.Drawing.Point(0, 217);
            this.preferencesControl.ActionsHeaderGroup.Margin = new System.Windows.Forms.Padding(0);
            this.preferencesControl.ActionsHeaderGroup.Name = "ActionsHeaderGroup";
            this.preferencesControl.ActionsHeaderGroup.Size = new System.Drawing.Size(188, 179);
            this.preferencesControl.ActionsHeaderGroup.TabIndex = 19;
            this.preferencesControl.ActionsHeaderGroup.ValuesPrimary.Heading = "Действия";
            this.preferencesControl.ActionsHeaderGroup.ValuesPrimary.Image = null;
            // 
            // preferencesControl.CopyProfileButton
            // 
            this.preferencesControl.CopyProfileButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.preferencesControl.CopyProfileButton.Location = new System.Drawing.Point(13, 13);
            this.preferencesControl.CopyProfileButton.Name = "CopyProfileButton";
            this.preferencesControl.CopyProfileButton.Size = new System.Drawing.Size(156, 25);
            this.preferencesControl.CopyProfileButton.TabIndex = 20;
            this.preferencesControl.CopyProfileButton.Values.Text = "Сделать копию схемы";
            // 
            // preferencesControl.CreateProfileButton
            // 
            this.preferencesControl.CreateProfileButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.preferencesControl.CreateProfileButton.Location = new System.Drawing.Point(13, 75);
            this.preferencesControl.CreateProfileButton.Name = "CreateProfileButton";
            this.preferencesControl.CreateProfileButton.Size = new System.Drawing.Size(156, 25);
            this.preferencesControl.CreateProfileButton.TabIndex = 17;
            this.preferencesControl.CreateProfileButton.Values.Text = "Создать новый профиль";
            this.preferencesControl.CreateProfileButton.Visible = false;
            // 
            // preferencesControl.DeleteProfileButton
            // 
            this.preferencesControl.DeleteProfileButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.preferencesControl.DeleteProfileButton.Location = new System.Drawing.Point(13, 44);
            this.preferencesControl.DeleteProfileButton.Name = "DeleteProfileButton";
            this.preferencesControl.DeleteProfileButton.Size = new System.Drawing.Size(156, 25);
            this.preferencesControl.DeleteProfileButton.TabIndex = 16;
            this.preferencesControl.DeleteProfileButton.Values.Text = "Удалить схему";
            this.preferencesControl.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // preferencesControl.FillPanel
            // 
            this.preferencesControl.FillPanel.AutoScroll = true;
            this.preferencesControl.FillPanel.Controls.Add(this.richTextBox1);
            this.preferencesControl.FillPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.preferencesControl.FillPanel.Location = new System.Drawing.Point(0, 0);
            this.preferencesControl.FillPanel.Name = "FillPanel";
            this.preferencesControl.FillPanel.Size = new System.Drawing.Size(188, 687);
            this.preferencesControl.FillPanel.TabIndex = 1;
            // 
            // preferencesControl.FilterHeaderGroup
            // 
            this.preferencesControl.FilterHeaderGroup.HeaderVisibleSecondary = false;
            this.preferencesControl.FilterHeaderGroup.Location = new System.Drawing.Point(0, 0);
            this.preferencesControl.FilterHeaderGroup.Margin = new System.Windows.Forms.Padding(0);
            this.preferencesControl.FilterHeaderGroup.Name = "FilterHeaderGroup";
            this.preferencesControl.FilterHeaderGroup.Size = new System.Drawing.Size(188, 217);
            this.preferencesControl.FilterHeaderGroup.TabIndex = 2;
            this.preferencesControl.FilterHeaderGroup.ValuesPrimary.Heading = "Выбор";
            this.preferencesControl.FilterHeaderGroup.ValuesPrimary.Image = null;
            this.preferencesControl.Location = new System.Drawing.Point(0, 0);
            this.preferencesControl.Name = "preferencesControl";
            // 
            // preferencesControl.ProfileDataPanel
            // 
            this.preferencesControl.ProfileDataPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.preferencesControl.ProfileDataPanel.Controls.Add(this.richTextBox2);
            this.preferencesControl.ProfileDataPanel.Controls.Add(this.commitComissionButton);
            this.preferencesControl.ProfileDataPanel.Controls.Add(this.comissionCheckPanel);
            this.preferencesControl.ProfileDataPanel.Controls.Add(this.comissionTable);
            this.preferencesControl.ProfileDataPanel.Controls.Add(this.deleteComissionStringsButton);
            this.preferencesControl.ProfileDataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.preferencesControl.ProfileDataPanel.Location = new System.Drawing.Point(13, 43);
            this.preferencesControl.ProfileDataPanel.Name = "ProfileDataPanel";
            this.preferencesControl.ProfileDataPanel.Size = new System.Drawing.Size(567, 641);
            this.preferencesControl.ProfileDataPanel.TabIndex = 46;
            // 
            // preferencesControl.ProfileNameTextBox
            // 
            this.preferencesControl.ProfileNameTextBox.Location = new System.Drawing.Point(65, 0);
            this.preferencesControl.ProfileNameTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.preferencesControl.ProfileNameTextBox.Name = "ProfileNameTextBox";
            this.preferencesControl.ProfileNameTextBox.Size = new System.Drawing.Size(122, 20);
            this.preferencesControl.ProfileNameTextBox.TabIndex = 1;
            // 
            // preferencesControl.SaveProfileButton
            // 
            this.preferencesControl.SaveProfileButton.Location = new System.Drawing.Point(13, 106);
            this.preferencesControl.SaveProfileButton.Name = "SaveProfileButton";
            this.preferencesControl.SaveProfileButton.Size = new System.Drawing.Size(156, 25);
            this.preferencesControl.SaveProfileButton.TabIndex = 15;
            this.preferencesControl.SaveProfileButton.Values.Text = "Сохранить схему";
            this.preferencesControl.Size = new System.Drawing.Size(785, 687);
            this.preferencesControl.TabIndex = 0;
            this.preferencesControl.View = null;
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.White;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Location = new System.Drawing.Point(3, 399);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(182, 163);
            this.richTextBox1.TabIndex = 22;
            this.richTextBox1.Text = "В данном разделе  настраиваются схемы доп.комиссий";
            this.richTextBox1.Visible = false;
            // 
            // richTextBox2
            // 
            this.richTextBox2.BackColor = System.Drawing.Color.White;
            this.richTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox2.Location = new System.Drawing.Point(76, 293);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.ReadOnly = true;
            this.richTextBox2.Size = new System.Drawing.Size(433, 214);
            this.richTextBox2.TabIndex = 23;
            this.richTextBox2.Text = resources.GetString("richTextBox2.Text");
            this.richTextBox2.Visible = false;
            // 
            // commitComissionButton
            // 
            this.commitComissionButton.Location = new System.Drawing.Point(381, 242);
            this.commitComissionButton.Name = "commitComissionButton";
            this.commitComissionButton.Size = new System.Drawing.Size(162, 25);
            this.commitComissionButton.TabIndex = 29;
            this.commitComissionButton.Values.Text = "Применить изменения";
            this.commitComissionButton.Click += new System.EventHandler(this.commitComissionButton_Click);
            // 
            // comissionCheckPanel
            // 
            this.comissionCheckPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comissionCheckPanel.BackColor = System.Drawing.Color.Transparent;
            this.comissionCheckPanel.Controls.Add(kryptonLabel4);
            this.comissionCheckPanel.Controls.Add(this.comissionCheckAmountTextBox);
            this.comissionCheckPanel.Controls.Add(kryptonLabel6);
            this.comissionCheckPanel.Controls.Add(this.comissionCheckResultTextBox);
            this.comissionCheckPanel.Controls.Add(kryptonLabel7);
            this.comissionCheckPanel.Controls.Add(kryptonLabel9);
            this.comissionCheckPanel.Controls.Add(this.comissionCheckTimeTextBox);
            this.comissionCheckPanel.Controls.Add(kryptonLabel8);
            this.comissionCheckPanel.Controls.Add(this.comissionCheckDayComboBox);
            this.comissionCheckPanel.Location = new System.Drawing.Point(22, 474);
            this.comissionCheckPanel.Name = "comissionCheckPanel";
            this.comissionCheckPanel.Size = new System.Drawing.Size(271, 132);
            this.comissionCheckPanel.TabIndex = 18;
            this.comissionCheckPanel.Visible = false;
            // 
            // comissionCheckAmountTextBox
            // 
            this.comissionCheckAmountTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comissionCheckAmountTextBox.Location = new System.Drawing.Point(83, 29);
            this.comissionCheckAmountTextBox.Name = "comissionCheckAmountTextBox";
            this.comissionCheckAmountTextBox.Size = new System.Drawing.Size(108, 20);
            this.comissionCheckAmountTextBox.TabIndex = 18;
            // 
            // comissionCheckResultTextBox
            // 
            this.comissionCheckResultTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comissionCheckResultTextBox.Location = new System.Drawing.Point(82, 108);
            this.comissionCheckResultTextBox.Name = "comissionCheckResultTextBox";
            this.comissionCheckResultTextBox.ReadOnly = true;
            this.comissionCheckResultTextBox.Size = new System.Drawing.Size(108, 20);
            this.comissionCheckResultTextBox.TabIndex = 25;
            // 
            // comissionCheckTimeTextBox
            // 
            this.comissionCheckTimeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comissionCheckTimeTextBox.Location = new System.Drawing.Point(82, 55);
            this.comissionCheckTimeTextBox.Name = "comissionCheckTimeTextBox";
            this.comissionCheckTimeTextBox.Size = new System.Drawing.Size(108, 20);
            this.comissionCheckTimeTextBox.TabIndex = 21;
            // 
            // comissionCheckDayComboBox
            // 
            this.comissionCheckDayComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comissionCheckDayComboBox.FormattingEnabled = true;
            this.comissionCheckDayComboBox.Location = new System.Drawing.Point(82, 81);
            this.comissionCheckDayComboBox.Name = "comissionCheckDayComboBox";
            this.comissionCheckDayComboBox.Size = new System.Drawing.Size(108, 21);
            this.comissionCheckDayComboBox.TabIndex = 22;
            // 
            // comissionTable
            // 
            this.comissionTable.ColumnModel = this.comissionsColumnModel;
            this.comissionTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.comissionTable.EnableToolTips = true;
            this.comissionTable.ExtraRowHeight = 4;
            this.comissionTable.FullRowSelect = true;
            this.comissionTable.GridLines = XPTable.Models.GridLines.Both;
            this.comissionTable.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.comissionTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.comissionTable.Location = new System.Drawing.Point(0, 0);
            this.comissionTable.MultiSelect = true;
            this.comissionTable.Name = "comissionTable";
            this.comissionTable.Size = new System.Drawing.Size(565, 218);
            this.comissionTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.comissionTable.TabIndex = 17;
            this.comissionTable.Text = "dataTable";
            this.comissionTable.ToolTipAutomaticDelay = 100;
            this.comissionTable.ToolTipAutoPopDelay = 100;
            this.comissionTable.ToolTipInitialDelay = 100;
            this.comissionTable.EditingStopped += new XPTable.Events.CellEditEventHandler(this.comissionTable_EditingStopped);
            this.comissionTable.EndSort += new XPTable.Events.ColumnEventHandler(this.comissionTable_EndSort);
            this.comissionTable.BeginEditing += new XPTable.Events.CellEditEventHandler(this.comissionTable_BeginEditing);
            // 
            // comissionsColumnModel
            // 
            this.comissionsColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.numberColumn,
            this.startDayColumn,
            this.endDayColumn,
            this.startTimeColumn,
            this.endTimeColumn,
            this.minAmountColumn,
            this.maxAmountColumn,
            this.comissionAmountColumn,
            this.comissionTypeColumn});
            // 
            // numberColumn
            // 
            this.numberColumn.Editable = false;
            this.numberColumn.Sortable = false;
            this.numberColumn.Text = "№";
            this.numberColumn.Width = 30;
            // 
            // startDayColumn
            // 
            this.startDayColumn.Sortable = false;
            this.startDayColumn.Text = "День с";
            // 
            // endDayColumn
            // 
            this.endDayColumn.Editable = false;
            this.endDayColumn.Sortable = false;
            this.endDayColumn.Text = "День по";
            // 
            // startTimeColumn
            // 
            this.startTimeColumn.Sortable = false;
            this.startTimeColumn.Text = "Время с";
            // 
            // endTimeColumn
            // 
            this.endTimeColumn.Editable = false;
            this.endTimeColumn.Sortable = false;
            this.endTimeColumn.Text = "Время по";
            // 
            // minAmountColumn
            // 
            this.minAmountColumn.Editable = false;
            this.minAmountColumn.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.minAmountColumn.Sortable = false;
            this.minAmountColumn.Text = "Сумма от";
            // 
            // maxAmountColumn
            // 
            this.maxAmountColumn.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.maxAmountColumn.Sortable = false;
            this.maxAmountColumn.Text = "Сумма до";
            // 
            // comissionAmountColumn
            // 
            this.comissionAmountColumn.Sortable = false;
            this.comissionAmountColumn.Text = "Комиссия";
            // 
            // comissionTypeColumn
            // 
            this.comissionTypeColumn.Sortable = false;
            this.comissionTypeColumn.Text = "Тип";
            // 
            // deleteComissionStringsButton
            // 
            this.deleteComissionStringsButton.Location = new System.Drawing.Point(50, 242);
            this.deleteComissionStringsButton.Name = "deleteComissionStringsButton";
            this.deleteComissionStringsButton.Size = new System.Drawing.Size(162, 25);
            this.deleteComissionStringsButton.TabIndex = 28;
            this.deleteComissionStringsButton.Values.Text = "Удалить строки";
            this.deleteComissionStringsButton.Click += new System.EventHandler(this.deleteComissionStringsButton_Click);
            // 
            // ComissionPreferencesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.preferencesControl);
            this.Name = "ComissionPreferencesView";
            this.Size = new System.Drawing.Size(785, 687);
            this.Controls.SetChildIndex(this.preferencesControl, 0);
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel8)).EndInit();
            this.preferencesControl.ActionButtonsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.ActionsHeaderGroup)).EndInit();
            this.preferencesControl.ActionsHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.CopyProfileButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.CreateProfileButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.DeleteProfileButton)).EndInit();
            this.preferencesControl.FillPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.FilterHeaderGroup)).EndInit();
            this.preferencesControl.ProfileDataPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.SaveProfileButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commitComissionButton)).EndInit();
            this.comissionCheckPanel.ResumeLayout(false);
            this.comissionCheckPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comissionTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteComissionStringsButton)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

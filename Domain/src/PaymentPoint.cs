/*
 * Models a payment point (terminal or cash desk) together with its live status: last connection
 * and payment times, note and coin counters, SIM and signal data, device events, pending commands
 * and the notes held in its validators. Persisted collections live in the *Set properties, and the
 * List properties hand out fresh copies built from them. The status checks compare those values
 * with the mutable static thresholds, while FileOutAdSettings builds an adver.xml from ad profiles
 * and copies their files into a per-point directory. The print methods turn the stored values into
 * operator-facing text, with labels translated through MultilingualManager.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using Domain.Advertisement;
using Domain.Core;
using Domain.Profiles;
using Iesi.Collections.Generic;
using MultilingualSupport;

namespace Domain
{
    [Serializable]
    public class PaymentPoint : PersistableEntity
    {
        public static int TerminalType = 0;
        /// <summary>
        /// These thresholds are mutable statics, so changing one affects the checks of every
        /// PaymentPoint instance at once.
        /// </summary>
        public static int OfflineTimeThresholdMinutes = 15;
        public static int TimeWithoutPaymentsThresholdMinutes = 300;
        public static int NotesCountLimit = 600;
        public static int CoinsCountLimit = 1000;
        public static int ActiveTimeLimitDays = 2;
        public static int SimBalanceDivider = 1;

        /// <summary>
        /// Defaults give a new point empty strings and empty collections, so AddEvent,
        /// AddActiveCommand and the list copies work before anything is loaded.
        /// </summary>
        public PaymentPoint()
        {
            CurrentTime = DateTime.Now;
            Type = PointType.Terminal;
            Address = "";
            Description = "";
            IsActive = true;
            LastEventsSet = new HashSet<DeviceEvent>();
            ActiveCommandsSet = new HashSet<TerminalCommand>();
            Logs = new List<TerminalLogFile>();
            NotesSet = new HashSet<TerminalNote>();
        }

        public virtual String Name { get; set; }
        public virtual String Address { get; set; }
        public virtual String Description { get; set; }
        public virtual String ExternalCode { get; set; }
        public virtual String Account { get; set; }
        public virtual PointType Type { get; set; }
        public virtual bool IsActive { get; set; }
        public virtual DateTime CurrentTime { get; set; }
        public virtual DateTime? LastConnectTime { get; set; }
        public virtual DateTime? LastPaymentTime { get; set; }
        public virtual DateTime? LastSuccessfulPaymentTime { get; set; }
        public virtual int? NotesCount { get; set; }
        public virtual int? CoinsCount { get; set; }
        public virtual double? NotesAmount { get; set; }
        public virtual double DayAmount { get; set; }
        public virtual double DayAmountAll { get; set; }
        public virtual double DayComission { get; set; }
        public virtual double DayReward { get; set; }
        public virtual double? DayLimit { get; set; }
        public virtual int? SimBalance { get; set; }

        public virtual double? SimBalanceValue
        {
            // Divides by the shared SimBalanceDivider, so with divider 100 a stored 1250 reads as
            // 12.5; with the default 1 the value is unchanged, and a null balance stays null.
            get { return SimBalance == null ? (double?) null : (double) SimBalance.Value/SimBalanceDivider; }
        }

        public virtual int? SignalLevel { get; set; }
        public virtual int BlockMode { get; set; }
        public virtual PointProfile Profile { get; set; }
        public virtual Dealer Dealer { get; set; }
        public virtual int? Ip { get; set; }

        public virtual int? ProtocolVersion { get; set; }

        public virtual AdSettings AdSettings { get; set; }

        public virtual ISet<TerminalNote> NotesSet { get; set; }

        public virtual List<TerminalNote> Notes
        {
            // Each call returns a new list, so sorting or editing the result never changes
            // NotesSet.
            get { return new List<TerminalNote>(NotesSet); }
        }

        public virtual List<DeviceEvent> LastEvents
        {
            get { return new List<DeviceEvent>(LastEventsSet); }
            // Assigning replaces the whole set, and events that are equal collapse into one entry.
            set { LastEventsSet = new HashSet<DeviceEvent>(value); }
        }

        public virtual ISet<DeviceEvent> LastEventsSet { get; set; }

        public virtual void AddEvent(DeviceEvent deviceEvent)
        {
            LastEventsSet.Add(deviceEvent);
        }

        public virtual List<DeviceEvent> LastBadEvents
        {
            // An event counts as bad when its state's Weight is non-zero.
            get { return LastEvents.FindAll(delegate(DeviceEvent each) { return each.State.Weight != 0; }); }
        }

        public virtual List<DeviceEvent> LastDeviceEvents
        {
            get
            {
                // Excludes the software-version pseudo-device, whose event is read separately
                // through SoftVersionEvent.
                return LastEvents.FindAll(
                    delegate(DeviceEvent each) { return !(each.Device.Id.Equals(Device.SoftVersionId)); });
            }
        }

        public virtual ISet<TerminalCommand> ActiveCommandsSet { get; set; }

        public virtual List<TerminalCommand> ActiveCommands
        {
            get { return new List<TerminalCommand>(ActiveCommandsSet); }
            set { ActiveCommandsSet = new HashSet<TerminalCommand>(value); }
        }

        /// <summary>
        /// Returns the first event found whose device id equals Device.SoftVersionId, or null when
        /// there is none.
        /// </summary>
        public virtual DeviceEvent SoftVersionEvent
        {
            get
            {
                foreach (DeviceEvent each in LastEventsSet)
                {
                    if (each.Device.Id.Equals(Device.SoftVersionId))
                    {
                        return each;
                    }
                }
                return null;
            }
        }

        public virtual void AddActiveCommand(TerminalCommand command)
        {
            ActiveCommandsSet.Add(command);
        }

        public virtual List<TerminalLogFile> Logs { get; set; }

        public virtual bool IsTooLongInOffline()
        {
            if (!LastConnectTime.HasValue)
            {
                return true;
            }
            // A point never connected counts as offline. Otherwise, with the default 15 minutes, a
            // connection 20 minutes ago gives true and one 10 minutes ago gives false.
            return (DateTime.Now - LastConnectTime.Value).TotalMinutes >= OfflineTimeThresholdMinutes;
        }

        public virtual bool IsTooLongWithoutPayments()
        {
            if (!LastPaymentTime.HasValue)
            {
                return true;
            }
            return (DateTime.Now - LastPaymentTime.Value).TotalMinutes >= TimeWithoutPaymentsThresholdMinutes;
        }

        public virtual bool HasTooManyNotes()
        {
            // Only the low 16 bits of the counter are compared. A null count stays null after the
            // mask, and null >= limit is false, so an unknown count never reports too many.
            int? _notes = NotesCount & 0xffff;
            return _notes >= NotesCountLimit;
        }


        public virtual bool HasTooManyCoins()
        {
            int? coins = CoinsCount & 0xffff;
            return coins >= CoinsCountLimit;
        }

        public virtual bool HasActiveCommand(int type)
        {
            foreach (TerminalCommand each in ActiveCommandsSet)
            {
                if (each.Type.Equals(type))
                {
                    return true;
                }
            }
            return false;
        }

        public virtual bool HasProfile()
        {
            return Profile != null;
        }

        public virtual string PrintIp()
        {
            // Bytes are taken lowest first, so 0x0100007F prints as 127.0.0.1. A null Ip makes
            // every part null, which concatenates as empty text, giving "...".
            return "" + (Ip & 0xff) + "." + (Ip >> 8 & 0xff) + "." + (Ip >> 16 & 0xff) + "." + (Ip >> 24 & 0xff);
        }

        public virtual string PrintingVersionInfo()
        {
            DeviceEvent _soft = SoftVersionEvent;
            if (_soft == null)
            {
                return "unknown (" + ProtocolVersion + ", " + PrintIp() + ")";
            }
            return _soft.Message + " (" + ProtocolVersion + ", " + PrintIp() + ", " +
                   _soft.DateTime.ToString("dd.MM.yyyy HH:mm:ss") + ")";
        }

        /// <summary>
        /// The path is relative to the process's current directory:
        /// cfgs/&lt;Id&gt;/interface\adver. CreateDirectory also creates any missing parent
        /// folders. The XML is written first, then each profile's files are copied beneath the same
        /// folder.
        /// </summary>
        public virtual void FileOutAdSettings(IList<AdProfile> adProfiles)
        {
            string _pointDir = Path.Combine("cfgs", Id.ToString());
            string _advertDir = Path.Combine(_pointDir, "interface\\adver");

            if (!Directory.Exists(_advertDir))
            {
                Directory.CreateDirectory(_advertDir);
            }

            FileOutAdSettingsDoc(adProfiles, _advertDir);
            FileOutAdFiles(adProfiles, _advertDir);
        }

        private void FileOutAdFiles(IList<AdProfile> adProfiles, string advertDir)
        {
            foreach (AdProfile _adProfile in adProfiles)
            {
                _adProfile.CopyFilesTo(advertDir);
            }
        }

        private void FileOutAdSettingsDoc(IList<AdProfile> adProfiles, string advertDir)
        {
            string _fileName = Path.Combine(advertDir, "adver.xml");

            XmlDocument _xmlDoc = BuildAdSettingsDoc(adProfiles);
            // FileMode.Create truncates an existing adver.xml rather than appending to it.
            using (FileStream _stream = new FileStream(_fileName, FileMode.Create, FileAccess.Write))
            {
                using (XmlTextWriter _writer = new XmlTextWriter(_stream, Encoding.GetEncoding(1251)))
                {
                    _writer.Formatting = Formatting.Indented;
                    // The declaration is written by hand so that it names windows-1251, matching
                    // the encoding the writer actually uses.
                    _writer.WriteProcessingInstruction("xml", "version=\"1.0\" encoding=\"windows-1251\"");
                    _xmlDoc.WriteTo(_writer);
                }
            }
        }

        private XmlDocument BuildAdSettingsDoc(IList<AdProfile> adProfiles)
        {
            // Profiles are grouped with their AdType as the dictionary key, so each type yields
            // one adver element. The order of these elements follows dictionary enumeration, not
            // the input order.
            IDictionary<AdType, List<AdProfile>> _profilesDict = new Dictionary<AdType, List<AdProfile>>();
            foreach (AdProfile _adProfile in adProfiles)
            {
                List<AdProfile> _profiles;
                if (!_profilesDict.TryGetValue(_adProfile.AdType, out _profiles))
                {
                    _profiles = new List<AdProfile>();
                    _profilesDict.Add(_adProfile.AdType, _profiles);
                }
                _profiles.Add(_adProfile);
            }

            XmlDocument _xmlDoc = new XmlDocument();
            // The document is root, then advers; _root points at advers, the parent of every adver
            // element.
            XmlNode _root = _xmlDoc.AppendChild(_xmlDoc.CreateElement("root")).AppendChild(_xmlDoc.CreateElement("advers"));

            foreach (KeyValuePair<AdType, List<AdProfile>> pair in _profilesDict)
            {
                XmlNode _adverNode = _root.AppendChild(_xmlDoc.CreateElement("adver"));
                _adverNode.Attributes.Append(_xmlDoc.CreateAttribute("name")).Value = pair.Key.Name;
                _adverNode.Attributes.Append(_xmlDoc.CreateAttribute("title")).Value = pair.Key.Title;
                // Every written type is marked enabled; there is no path that writes another
                // value.
                _adverNode.Attributes.Append(_xmlDoc.CreateAttribute("enable")).Value = "1";

                XmlNode _sourcesNode = _adverNode.AppendChild(_xmlDoc.CreateElement("sources"));

                foreach (AdProfile _adProfile in pair.Value)
                {
                    XmlNode _sourceNode = _sourcesNode.AppendChild(_xmlDoc.CreateElement("source"));

                    // The prev and full attributes are omitted when their content name is null and
                    // are lower-cased otherwise; showtime is always written, in seconds.
                    if (_adProfile.Ad.PreviewContentName != null)
                    {
                        _sourceNode.Attributes.Append(_xmlDoc.CreateAttribute("prev")).Value =
                            _adProfile.Ad.PreviewContentName.ToLower();
                    }
                    if (_adProfile.Ad.FullContentName != null)
                    {
                        _sourceNode.Attributes.Append(_xmlDoc.CreateAttribute("full")).Value =
                            _adProfile.Ad.FullContentName.ToLower();
                    }

                    _sourceNode.Attributes.Append(_xmlDoc.CreateAttribute("showtime")).Value =
                        _adProfile.DurationSeconds.ToString();
                }
            }
            return _xmlDoc;
        }

        private string Translate(string s)
        {
            return MultilingualManager.Current.GetTranslationFor(s);
        }

        /// <summary>
        /// ValidatorNumber bit 0x100000 marks a coin device, and bit 0x010000 splits that group
        /// into two counters, matching the coin-acceptor and hopper labels in PrintPointNominals.
        /// With coin-acceptor notes of 5 and 3 and a hopper note of 4, the result is "8 / 4".
        /// Banknote entries are ignored.
        /// </summary>
        public virtual string GetPointCoinsCountString()
        {
            StringBuilder _builder = new StringBuilder();
            int _cHopper = 0, _cNalHopper = 0;
            foreach (TerminalNote note in Notes)
            {
                if ((note.ValidatorNumber & 0x100000) == 0x100000)
                {
                    if ((note.ValidatorNumber & 0x010000) == 0x0000)
                    {
                        _cHopper += note.Count;
                    }
                    else
                    {
                        _cNalHopper += note.Count;
                    }
                }
            }

            _builder.Append(_cHopper);
            // The second figure appears only when non-zero, so a point without one of these
            // devices shows a single number.
            if (_cNalHopper > 0)
            {
                _builder.Append(" / ");
                _builder.Append(_cNalHopper);
            }
            return _builder.ToString();
        }

        public virtual string PrintPointNominals()
        {
            StringBuilder _builder = new StringBuilder();
            List<TerminalNote> _notes = Notes; //can be returned from database in unordered fashion
            // The order comes from TerminalNote's own comparison. A header is written each time
            // ValidatorNumber differs from the previous entry's.
            _notes.Sort();
            // Starting at -1 ensures the first note always gets a header.
            int _prevHead = -1;
            foreach (TerminalNote each in _notes)
            {
                if (_prevHead != each.ValidatorNumber)
                {
                    _prevHead = each.ValidatorNumber;
                    _builder.Append("--- ");
                    // Picks one of four device labels from the same two bits used in
                    // GetPointCoinsCountString: coin acceptor, hopper, banknote acceptor or
                    // dispenser.
                    if ((each.ValidatorNumber & 0x100000) == 0x100000)
                    {
                        if ((each.ValidatorNumber & 0x010000) == 0x0000)
                        {
                            _builder.Append(Translate("Монетоприёмник"));
                        }
                        else
                        {
                            _builder.Append(Translate("Хоппер"));
                        }
                    }
                    else
                    {
                        if ((each.ValidatorNumber & 0x010000) == 0x0000)
                        {
                            _builder.Append(Translate("Купюроприёмник"));
                        }
                        else
                        {
                            _builder.Append(Translate("Диспенсер"));
                        }
                    }
                    _builder.AppendLine(" ---");
                }
                _builder.AppendLine(each.Nominal + " " + each.Currency + " - " + each.Count + " " +
                                    (((each.ValidatorNumber & 0x100000) == 0x100000)
                                         ? Translate("монет")
                                         : Translate("купюр")));
            }

            // With no notes at all, a single translated message replaces the listing.
            if (_notes.Count == 0)
            {
                _builder.AppendLine(Translate("Купюры и монеты отсутствуют."));
            }
            return _builder.ToString();
        }
    }
}

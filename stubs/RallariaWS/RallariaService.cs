// Stand-in for the RallariaWS SOAP service: the web methods that the RallariaWS proxy calls, over
// one XML data file (PhoneBookData) in place of the service's configuration database. Every
// change is written back to the file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Rallaria.Controls.com.Rallaria;

namespace RallariaWSStandIn
{
    /// <summary>
    /// The data file's contents.
    /// </summary>
    [XmlRoot(Namespace = "http://tempuri.org/")]
    public class PhoneBookData
    {
        public List<Connection> Connections = new List<Connection>();
        public List<Schedule> Schedules = new List<Schedule>();
        public List<PhoneName> PhoneNames = new List<PhoneName>();
        public List<PhoneNumber> PhoneNumbers = new List<PhoneNumber>();
        public List<NameList> NameLists = new List<NameList>();
    }

    public class RallariaService
    {
        private static readonly XmlSerializer DataSerializer = new XmlSerializer(typeof(PhoneBookData));
        private readonly string _dataFile;
        private PhoneBookData _data = new PhoneBookData();

        public RallariaService(string dataFile)
        {
            _dataFile = dataFile;
            HealMDB();
        }

        #region Licence and configuration file
        /// <summary>
        /// The licence check's stand-in always refuses.
        /// </summary>
        public bool IsValidLicense()
        {
            return false;
        }

        public bool IsMDBReadOnly()
        {
            return !File.Exists(_dataFile) || (File.GetAttributes(_dataFile) & FileAttributes.ReadOnly) != 0;
        }

        /// <summary>
        /// 0 when the data file loads, -1 when it can't be opened.
        /// </summary>
        public int HealMDB()
        {
            try
            {
                RefreshApplication();
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Reads the data file again.
        /// </summary>
        public void RefreshApplication()
        {
            using (StreamReader reader = new StreamReader(_dataFile))
            {
                _data = (PhoneBookData)DataSerializer.Deserialize(reader);
            }
        }
        #endregion

        #region New objects
        public PhoneName GetNewPhoneNameObject()
        {
            PhoneName phoneName = new PhoneName();
            phoneName.AutoID = -1;
            return phoneName;
        }

        public PhoneNumber GetNewPhoneNumberObject()
        {
            PhoneNumber phoneNumber = new PhoneNumber();
            phoneNumber.AutoID = -1;
            return phoneNumber;
        }

        public Group GetNewGroupObject()
        {
            return new Group();
        }

        public NameList GetNewNameListObject()
        {
            NameList nameList = new NameList();
            nameList.AutoID = -1;
            return nameList;
        }
        #endregion

        #region Reads
        public PhoneName[] GetPhoneNames()
        {
            _data.PhoneNames.ForEach(SetOriginals);
            return _data.PhoneNames.ToArray();
        }

        public PhoneNumber[] GetPhoneNumberbyUserName(string userName)
        {
            PhoneNumber[] numbers = _data.PhoneNumbers.Where(n => n.SzUserName == userName).ToArray();
            Array.ForEach(numbers, SetOriginals);
            return numbers;
        }

        public Schedule[] GetSchedules()
        {
            return _data.Schedules.ToArray();
        }

        public Connection[] GetConnections()
        {
            return _data.Connections.ToArray();
        }

        public NameList[] GetNameListByGroupName(string groupName)
        {
            return _data.NameLists.Where(n => n.SzGroupName == groupName).ToArray();
        }

        /// <summary>
        /// Null when there is none.
        /// </summary>
        public NameList GetNameListByID(int autoID)
        {
            return _data.NameLists.Find(n => n.AutoID == autoID);
        }

        private static void SetOriginals(PhoneName name)
        {
            name.IsDirty = false;
            name.OrgSzUserName = name.SzUserName;
            name.OrgSzUserID = name.SzUserID;
            name.OrgSzPassword = name.SzPassword;
            name.OrgSzSoundFile = name.SzSoundFile;
        }

        private static void SetOriginals(PhoneNumber number)
        {
            number.IsDirty = false;
            number.OrgSzUserName = number.SzUserName;
            number.OrgSzNumber = number.SzNumber;
            number.OrgSzService = number.SzService;
            number.OrgsConnection = number.SConnection;
            number.OrgSConnectionType = number.SConnectionType;
            number.OrgSzSchedule = number.SzSchedule;
            number.OrgSNumberOfRetries = number.SNumberOfRetries;
            number.OrgLDelayBeforeRetries = number.LDelayBeforeRetries;
            number.OrgBRetriesSecs = number.BRetriesSecs;
            number.OrgLDelayBeforeNextNumber = number.LDelayBeforeNextNumber;
            number.OrgBNextNumberSecs = number.BNextNumberSecs;
            number.OrgLCallOrder = number.LCallOrder;
        }
        #endregion

        #region Phone names
        /// <summary>
        /// A name already stored fails as the database's unique index would.
        /// </summary>
        public WSResult AddNewPhoneName(PhoneName phoneName, PhoneNumber[] phoneNumbers, ClientLogInfo clientLogInfo)
        {
            if (_data.PhoneNames.Exists(n => string.Equals(n.SzUserName, phoneName.SzUserName, StringComparison.OrdinalIgnoreCase)))
            {
                throw new InvalidOperationException("The changes you requested to the table were not successful because they would create duplicate values in the index, primary key, or relationship.");
            }
            phoneName.AutoID = NextID(_data.PhoneNames.Select(n => n.AutoID));
            _data.PhoneNames.Add(phoneName);
            foreach (PhoneNumber number in phoneNumbers)
            {
                number.AutoID = NextID(_data.PhoneNumbers.Select(n => n.AutoID));
                _data.PhoneNumbers.Add(number);
            }
            return Save();
        }

        public WSResult UpdatePhoneNameAndPhoneNumbers(PhoneName phoneName, PhoneNumber[] phoneNumbers, PhoneNumber[] removedNumbers, ClientLogInfo clientLogInfo)
        {
            return Update(phoneName, phoneNumbers, removedNumbers, true);
        }

        public WSResult ForceUpdatePhoneNameAndPhoneNumbers(PhoneName phoneName, PhoneNumber[] phoneNumbers, PhoneNumber[] removedNumbers, ClientLogInfo clientLogInfo)
        {
            return Update(phoneName, phoneNumbers, removedNumbers, false);
        }

        /// <summary>
        /// A name or saved number that is no longer stored fails as RecordsRemovedByOther; with
        /// checkChanged, a stored value that differs from the original sent fails as RecordChanged.
        /// Numbers with AutoID -1 or 0 are new.
        /// </summary>
        private WSResult Update(PhoneName phoneName, PhoneNumber[] phoneNumbers, PhoneNumber[] removedNumbers, bool checkChanged)
        {
            int nameIndex = _data.PhoneNames.FindIndex(n => n.AutoID == phoneName.AutoID);
            if (nameIndex < 0)
            {
                return Failure(WSResultType.RecordsRemovedByOther, "The name " + phoneName.OrgSzUserName + " is no longer stored.");
            }
            PhoneNumber[] savedNumbers = phoneNumbers.Concat(removedNumbers).Where(n => n.AutoID != -1 && n.AutoID != 0).ToArray();
            foreach (PhoneNumber number in savedNumbers)
            {
                if (!_data.PhoneNumbers.Exists(n => n.AutoID == number.AutoID))
                {
                    return Failure(WSResultType.RecordsRemovedByOther, "A number of " + phoneName.OrgSzUserName + " is no longer stored.");
                }
            }
            if (checkChanged && (Changed(_data.PhoneNames[nameIndex], phoneName)
                || savedNumbers.Any(number => Changed(_data.PhoneNumbers.Find(n => n.AutoID == number.AutoID), number))))
            {
                return Failure(WSResultType.RecordChanged, "The name " + phoneName.OrgSzUserName + " was changed by another user.");
            }

            _data.PhoneNames[nameIndex] = phoneName;
            foreach (PhoneNumber number in phoneNumbers)
            {
                int numberIndex = _data.PhoneNumbers.FindIndex(n => n.AutoID == number.AutoID);
                if (number.AutoID == -1 || number.AutoID == 0)
                {
                    number.AutoID = NextID(_data.PhoneNumbers.Select(n => n.AutoID));
                    _data.PhoneNumbers.Add(number);
                }
                else
                {
                    _data.PhoneNumbers[numberIndex] = number;
                }
            }
            foreach (PhoneNumber number in removedNumbers)
            {
                _data.PhoneNumbers.RemoveAll(n => n.AutoID == number.AutoID);
            }
            return Save();
        }

        private static bool Changed(PhoneName stored, PhoneName sent)
        {
            return stored.SzUserName != sent.OrgSzUserName || stored.SzUserID != sent.OrgSzUserID
                || stored.SzPassword != sent.OrgSzPassword || stored.SzSoundFile != sent.OrgSzSoundFile;
        }

        private static bool Changed(PhoneNumber stored, PhoneNumber sent)
        {
            return stored.SzUserName != sent.OrgSzUserName || stored.SzNumber != sent.OrgSzNumber
                || stored.SzService != sent.OrgSzService || stored.SConnection != sent.OrgsConnection
                || stored.SConnectionType != sent.OrgSConnectionType || stored.SzSchedule != sent.OrgSzSchedule
                || stored.SNumberOfRetries != sent.OrgSNumberOfRetries || stored.LDelayBeforeRetries != sent.OrgLDelayBeforeRetries
                || stored.BRetriesSecs != sent.OrgBRetriesSecs || stored.LDelayBeforeNextNumber != sent.OrgLDelayBeforeNextNumber
                || stored.BNextNumberSecs != sent.OrgBNextNumberSecs || stored.LCallOrder != sent.OrgLCallOrder;
        }
        #endregion

        #region Name lists
        /// <summary>
        /// A record already gone fails as RecDeletedByAnotherUser, and nothing is deleted.
        /// </summary>
        public WSResult DeleteNameLists(NameList[] nameLists, ClientLogInfo clientLogInfo)
        {
            foreach (NameList nameList in nameLists)
            {
                if (!_data.NameLists.Exists(n => n.AutoID == nameList.AutoID))
                {
                    return Failure(WSResultType.RecDeletedByAnotherUser, nameList.SzUserName + " was already removed from " + nameList.SzGroupName + ".");
                }
            }
            foreach (NameList nameList in nameLists)
            {
                _data.NameLists.RemoveAll(n => n.AutoID == nameList.AutoID);
            }
            return Save();
        }

        /// <summary>
        /// A name no longer in the phone book fails as RecDeletedByAnotherUser, and nothing is inserted.
        /// </summary>
        public WSResult InsertNameLists(NameList[] nameLists, ClientLogInfo clientLogInfo)
        {
            foreach (NameList nameList in nameLists)
            {
                if (!_data.PhoneNames.Exists(n => n.SzUserName == nameList.SzUserName))
                {
                    return Failure(WSResultType.RecDeletedByAnotherUser, nameList.SzUserName + " is no longer in the phone book.");
                }
            }
            foreach (NameList nameList in nameLists)
            {
                nameList.AutoID = NextID(_data.NameLists.Select(n => n.AutoID));
                _data.NameLists.Add(nameList);
            }
            return Save();
        }

        /// <summary>
        /// Appends who added and removed which names to the log file beside the data file.
        /// </summary>
        public void LogNameLists(NameList[] addedNameLists, NameList[] deletedNameLists, ClientLogInfo clientLogInfo)
        {
            File.AppendAllText(_dataFile + ".log", string.Format("{0:s} {1} on {2} ({3}) added [{4}] removed [{5}]{6}",
                DateTime.Now, clientLogInfo.WindowsUserName, clientLogInfo.RemotePCName, clientLogInfo.Ip,
                string.Join(", ", addedNameLists.Select(n => n.SzGroupName + "/" + n.SzUserName)),
                string.Join(", ", deletedNameLists.Select(n => n.SzGroupName + "/" + n.SzUserName)), Environment.NewLine));
        }
        #endregion

        private static int NextID(IEnumerable<int> ids)
        {
            return ids.DefaultIfEmpty(0).Max() + 1;
        }

        private static WSResult Failure(WSResultType reason, string detail)
        {
            WSResult result = new WSResult();
            result.Success = false;
            result.FailureReason = reason;
            result.DetailReason = detail;
            return result;
        }

        /// <summary>
        /// Writes the data file. When that fails, the data goes back to what the file holds.
        /// </summary>
        private WSResult Save()
        {
            try
            {
                using (StreamWriter writer = new StreamWriter(_dataFile))
                {
                    DataSerializer.Serialize(writer, _data);
                }
            }
            catch (Exception ex)
            {
                HealMDB();
                return Failure(WSResultType.FailedDuringUpdate, ex.Message);
            }
            WSResult result = new WSResult();
            result.Success = true;
            return result;
        }
    }
}

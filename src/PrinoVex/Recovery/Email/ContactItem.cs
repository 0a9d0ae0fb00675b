/*
 * Builds a contact record from one row of a DataTable whose column names describe contact and
 * message properties, plus an attachments table that is passed on to readAttachments. The internal
 * constructor first runs initialize to give every field a fixed default, then sets m_IsDeleted,
 * then calls readContactProperties. That method visits each column, skips empty cells, and matches
 * the column name exactly in a switch to fill one or two fields. Most cells are copied as text;
 * some are parsed as numbers, dates or bit flags, and a few are decoded from hex text, byte
 * arrays, a binary blob or a callto string. Each column is read inside its own try block, so a
 * failing cell leaves its fields at their defaults and reading continues with the next column.
 */
#region Using directives.

    using System;
    using System.Collections;
    using System.Data;
    using System.IO;
    using System.Text;
    using System.Globalization;
using System.Runtime.CompilerServices;

#endregion

namespace PrinoVex.Recovery.Email
{
    /// <summary>
    /// Represents an Outlook Contact item.
    /// </summary>
    [Serializable]
    public class ContactItem : GenericMessageItem
    {
        #region " Class Declarations "
        #region " Declarations Section "

        private int m__Reserved4;

        private int m__Reserved5;

        private bool m_AlternateRecipientAllowed;

        /// <summary>
        /// Holds the value parsed from the date literal in initialize until a non-empty Anniversary
        /// column replaces it. Birthday, DeferredDeliveryTime, ExpiryTime, FlagDueBy and
        /// ReminderTime start from that same parsed literal.
        /// </summary>
        private DateTime m_Anniversary;

        private String m_AssistantName;

        private String m_AssistantTelephoneNumber;

        private bool m_AutoForwarded;

        private String m_BCC;

        private String m_BillingInformation;

        private DateTime m_Birthday;

        private String m_Body;

        private int m_BodyFormat;

        private String m_Business2TelephoneNumber;

        private String m_BusinessAddress;

        private String m_BusinessAddressCity;

        private String m_BusinessAddressCountry;

        private String m_BusinessAddressPostalCode;

        private String m_BusinessAddressPostOfficeBox;

        private String m_BusinessAddressState;

        private String m_BusinessAddressStreet;

        private String m_BusinessFaxNumber;

        private String m_BusinessHomePage;

        private String m_BusinessTelephoneNumber;

        private String m_CallbackTelephoneNumber;

        private String m_CarTelephoneNumber;

        private String m_Categories;

        private String m_CC;

        private String m_Children;

        private String m_Companies;

        private String m_CompanyAndFullName;

        private String m_CompanyLastFirstNoSpace;

        private String m_CompanyLastFirstSpaceOnly;

        private String m_CompanyMainTelephoneNumber;

        private String m_CompanyName;

        private String m_ComputerNetworkName;

        /// <summary>
        /// Unlike its neighbours, this field gets no value in initialize. As a reference field it
        /// is still null until the Contacts column is read.
        /// </summary>
        private String m_Contacts;

        private String m_ContactAccount;

        private String m_ConversationIndex;

        private String m_ConversationTopic;

        private DateTime m_CreationTime;

        private String m_CustomerID;

        /// <summary>
        /// Built by appending decimal numbers and ", " separators to its current value while the
        /// ContactItemData hex text is walked. It starts null; see that case in
        /// readContactProperties for the exact format.
        /// </summary>
        private string m_ContactItemData;

        private DateTime m_DeferredDeliveryTime;

        private bool m_DeleteAfterSubmit;

        private String m_Department;

        private bool m_DownloadPictures;

        private String m_Email1Address;

        private String m_Email1AddressType;

        private String m_Email1DisplayName;

        private String m_Email1EntryID;

        private String m_Email2Address;

        private String m_Email2AddressType;

        private String m_Email2DisplayName;

        private String m_Email2EntryID;

        private String m_Email3Address;

        private String m_Email3AddressType;

        private String m_Email3DisplayName;

        private String m_Email3EntryID;

        private String m_EntryID;

        private DateTime m_ExpiryTime;

        private String m_FileAs;

        private Int64 m_FileUnderId;

        private String m_FirstName;

        /// <summary>
        /// After a Flags column is read, this holds only the values 1 and 8 ORed together, so it is
        /// one of 0, 1, 8 or 9. initialize starts it at 1.
        /// </summary>
        private int m_Flags;

        private DateTime m_FlagDueBy;

        private int m_FlagIcon;

        private String m_FlagRequest;

        private int m_FlagStatus;

        private String m_FTPSite;

        private String m_FullName;

        private String m_FullNameAndCompany;

        private int m_Gender;

        private String m_GovernmentIDNumber;

        private bool m_HasPicture;

        private bool m_HidePaperClip;

        private String m_Hobby;

        private String m_Home2TelephoneNumber;

        private String m_HomeAddress;

        private String m_HomeAddressCity;

        private String m_HomeAddressCountry;

        private String m_HomeAddressPostalCode;

        private String m_HomeAddressPostOfficeBox;

        private String m_HomeAddressState;

        private String m_HomeAddressStreet;

        private String m_HomeFaxNumber;

        private String m_HomeTelephoneNumber;

        private String m_HTMLBody;

        private String m_IMAddress;

        private int m_Importance;

        private String m_Initials;

        private int m_InternetCodepage;

        private String m_InternetFreeBusyAddress;

        private String m_ISDNNumber;

        private String m_JobTitle;

        private bool m_Journal;

        private String m_Language;

        private String m_LastFirstAndSuffix;

        private String m_LastFirstNoSpace;

        private String m_LastFirstNoSpaceAndSuffix;

        private String m_LastFirstNoSpaceCompany;

        private String m_LastFirstSpaceOnly;

        private String m_LastFirstSpaceOnlyCompany;

        private DateTime m_LastModificationTime;

        private String m_LastName;

        private String m_LastNameAndFirstName;

        private String m_MailingAddress;

        private String m_MailingAddressCity;

        private String m_MailingAddressCountry;

        private String m_MailingAddressPostalCode;

        private String m_MailingAddressPostOfficeBox;

        private String m_MailingAddressState;

        private String m_MailingAddressStreet;

        private String m_ManagerName;
        

        private String m_MiddleName;

        private String m_Mileage;

        private String m_MobileTelephoneNumber;

        private bool m_Modified;

        private String m_NetMeetingAlias;

        private String m_NetMeetingServer;

        private String m_NickName;

        private bool m_NoAging;

        private String m_OfficeLocation;

        private String m_OrganizationalIDNumber;

        private bool m_OriginatorDeliveryReportRequested;

        private String m_OtherAddress;

        private String m_OtherAddressCity;

        private String m_OtherAddressCountry;

        private String m_OtherAddressPostalCode;

        private String m_OtherAddressPostOfficeBox;

        private String m_OtherAddressState;

        private String m_OtherAddressStreet;

        private String m_OtherFaxNumber;

        private String m_OtherTelephoneNumber;

        private int m_OutlookInternalVersion;

        private String m_OutlookVersion;

        private String m_PagerNumber;

        private String m_PersonalHomePage;

        private String m_PrimaryTelephoneNumber;

        private String m_Profession;

        private String m_RadioTelephoneNumber;

        private bool m_Read;

        private bool m_ReadReceiptRequested;

        private String m_ReceivedByEntryID;

        private String m_ReceivedByName;

        private String m_ReceivedOnBehalfOfEntryID;

        private String m_ReceivedOnBehalfOfName;

        private DateTime m_ReceivedTime;

        private bool m_RecipientReassignmentProhibited;

        private String m_ReferredBy;

        private bool m_ReminderOverrideDefault;

        private bool m_ReminderPlaySound;

        private bool m_ReminderSet;

        private String m_ReminderSoundFile;

        private DateTime m_ReminderTime;

        private String m_ReplyRecipientNames;

        private String m_RTFBody;

        /// <summary>
        /// Reading accepts only 0 to 3 for this field. Any other parsed number leaves it at the
        /// initialize value 0.
        /// </summary>
        private int m_SelectedMailingAddress;

        private String m_SenderEmailAddress;

        private String m_SenderEmailType;

        private String m_SenderEntryID;

        private String m_SenderName;

        private int m_Sensitivity;

        private bool m_Sent;

        private DateTime m_SentOn;

        private String m_SentOnBehalfOfEmailAddress;

        private String m_SentOnBehalfOfEmailType;

        private String m_SentOnBehalfOfEntryID;

        private String m_SentOnBehalfOfName;

        private int m_Size;

        private String m_Spouse;

        private String m_Subject;

        private bool m_Submitted;

        private String m_Suffix;

        private String m_TelexNumber;

        private String m_Title;

        private String m_To;

        private String m_TTYTDDTelephoneNumber;

		private bool m_UnRead;
		private string m_User1;
		private string m_User2;
		private string m_User3;
		private string m_User4;
		private string m_UserCertificate;
		private string m_UserDefined;
        /// <summary>
        /// Holds the UDefProp entries built from the Contact User Defined Property column. It is
        /// null until that column is read, and each read replaces it with a new list.
        /// </summary>
        private ArrayList m_UserProperties;

        private String m_VotingOptions;

        private String m_VotingResponse;

        private String m_WebPage;

        private String m_YomiCompanyName;

        private String m_YomiFirstName;

        private String m_YomiLastName;


        private bool m_ReplyRequested;

        private bool m_ResponseRequested;

        private long m_ReminderMinutesBeforeStart;

        private long m_TaskMode;


        // Additional properties - as found in Outlook'2003 MAPI Properties documentation
        private string m_Fax2EmailAddress;
        /// <summary>
        /// These fax strings, ReferredBy2, the country codes and Location are read with a direct
        /// string cast instead of ToString. A cell of any other type therefore throws inside the
        /// try, and the field keeps its null default.
        /// </summary>
        private string m_Fax3EmailAddress;
        private string m_Fax1EmailAddress;
        private string m_Fax2AddrType;
        private string m_Fax3AddrType;
        private string m_Fax1AddrType;
        private string m_Fax2OriginalDisplayName;
        private string m_Fax3OriginalDisplayName;
        private string m_Fax1OriginalDisplayName;
        private string m_ReferredBy2;
        private string m_WorkAddressCountryCode;
        private string m_HomeAddressCountryCode;
        private string m_OtherAddressCountryCode;
        private string m_AddressCountryCode;
        private string m_Location;
        /// <summary>
        /// ContactCharSet and ConfDefServerIndex are filled with Int64.Parse of the cell cast to
        /// string. A non-string cell, or text that is not a whole number in the Int64 range, leaves
        /// them at 0.
        /// </summary>
        private Int64 m_ContactCharSet;
        private Int64 m_ConfDefServerIndex;
        private string m_ConfServerNames;

        #endregion

        #region " Properties Section "
        /// <summary>
        /// 
        /// </summary>
        public Int32 _Reserved4
        {
            // NoInlining tells the JIT not to inline this accessor, so each use really calls into
            // the method. Every accessor and method in this class carries the same attribute.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m__Reserved4;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m__Reserved4 = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public Int32 _Reserved5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m__Reserved5;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m__Reserved5 = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool AlternateRecipientAllowed
        {
            // Set from the PrAlternate Recipient Allowed column. Only the exact text "1" gives
            // true; "0", "True" or any other text gives false.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_AlternateRecipientAllowed;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_AlternateRecipientAllowed = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public DateTime Anniversary
        {
            // Filled with DateTime.Parse of the Anniversary column text, which follows the current
            // culture's date format. Text that fails to parse is dropped by the per-column catch,
            // and the default stays.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Anniversary;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Anniversary = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String AssistantName
        {
            // Copied as text from the Assistant Name column. It is null when the column is absent
            // or its cell is DBNull or empty.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_AssistantName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_AssistantName = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String AssistantTelephoneNumber
        {
            // Comes from the Assistant Phone column, not from a column named after the property.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_AssistantTelephoneNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_AssistantTelephoneNumber = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool AutoForwarded
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_AutoForwarded;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_AutoForwarded = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String BCC
        {
            // Taken from the BCC Addresses column as one string; the recipients are not split
            // apart.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_BCC;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_BCC = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String BillingInformation
        {
            // Copied from the Billing Information column as text.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_BillingInformation;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_BillingInformation = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public DateTime Birthday
        {
            // Parsed from the Birthday column the same way as Anniversary. An unparsable value
            // leaves the shared default date in place.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Birthday;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Birthday = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String Body
        {
            // Holds the Plain Text Email Body column as text. HTMLBody and RTFBody come from their
            // own columns and are not derived from this value.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Body;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Body = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public int BodyFormat
        {
            // Filled with int.Parse of the Body Format column. Non-numeric text, or a number
            // outside the Int32 range, leaves it at 0.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_BodyFormat;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_BodyFormat = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String Business2TelephoneNumber
        {
            // Read from the Business Phone2 column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Business2TelephoneNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Business2TelephoneNumber = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String BusinessAddress
        {
            // The Business Address column sets this property and MailingAddress to the same text
            // in one step. Setting this property later does not change MailingAddress.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_BusinessAddress;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_BusinessAddress = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String BusinessAddressCity
        {
            // Filled from the Work City column. The Business Address City column goes to
            // MailingAddressCity instead.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_BusinessAddressCity;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_BusinessAddressCity = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String BusinessAddressCountry
        {
            // Filled from the Work Country column. Business Address Country feeds
            // MailingAddressCountry instead.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_BusinessAddressCountry;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_BusinessAddressCountry = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String BusinessAddressPostalCode
        {
            // Filled from the Work Postal Code column. Business Postal Code feeds
            // MailingAddressPostalCode instead.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_BusinessAddressPostalCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_BusinessAddressPostalCode = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String BusinessAddressPostOfficeBox
        {
            // Filled from the Work Post Office Box column. Business PO Box goes to
            // MailingAddressPostOfficeBox instead.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_BusinessAddressPostOfficeBox;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_BusinessAddressPostOfficeBox = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String BusinessAddressState
        {
            // Filled from the Work State column. Business Address State goes to
            // MailingAddressState instead.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_BusinessAddressState;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_BusinessAddressState = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String BusinessAddressStreet
        {
            // Filled from the Work Street column. Business Address Street goes to
            // MailingAddressStreet instead.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_BusinessAddressStreet;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_BusinessAddressStreet = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String BusinessFaxNumber
        {
            // Copied from the Business Fax column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_BusinessFaxNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_BusinessFaxNumber = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String BusinessHomePage
        {
            // Copied from the Business Home Page column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_BusinessHomePage;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_BusinessHomePage = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String BusinessTelephoneNumber
        {
            // Copied from the Business Telephone column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_BusinessTelephoneNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_BusinessTelephoneNumber = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String CallbackTelephoneNumber
        {
            // Copied from the Callback Telephone column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_CallbackTelephoneNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_CallbackTelephoneNumber = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String CarTelephoneNumber
        {
            // Copied from the Car Phone column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_CarTelephoneNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_CarTelephoneNumber = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String Categories
        {
            // Holds the Keywords column text; no column named Categories is read.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Categories;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Categories = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String CC
        {
            // Holds the CC Addresses column as one string, without splitting the recipients.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_CC;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_CC = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String Children
        {
            // Read from the column named childrens Names. The match is exact and case-sensitive,
            // so the lower-case first letter must be present in the row's column name.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Children;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Children = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String Companies
        {
            // Read from the Task Companies column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Companies;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Companies = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String CompanyAndFullName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_CompanyAndFullName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_CompanyAndFullName = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String CompanyLastFirstNoSpace
        {
            // Copied from the Company Last First No Space column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_CompanyLastFirstNoSpace;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_CompanyLastFirstNoSpace = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String CompanyLastFirstSpaceOnly
        {
            // Copied from the Company Last First Space Only column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_CompanyLastFirstSpaceOnly;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_CompanyLastFirstSpaceOnly = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String CompanyMainTelephoneNumber
        {
            // Copied from the Company Main Phone column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_CompanyMainTelephoneNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_CompanyMainTelephoneNumber = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String CompanyName
        {
            // Copied from the Company Name column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_CompanyName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_CompanyName = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String ComputerNetworkName
        {
            // Copied from the Computer Network Name column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ComputerNetworkName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ComputerNetworkName = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String Contacts
        {
            // Copied from the Contacts column; it stays null when that column is absent.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Contacts;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Contacts = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String ContactAccount
        {
            // Read from the Contact Account Name column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ContactAccount;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ContactAccount = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String ConversationIndex
        {
            // Holds the ToString text of the Conversation Index cell. It gets no hex conversion
            // like the one applied to the Sender Structure columns.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ConversationIndex;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ConversationIndex = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String ConversationTopic
        {
            // Copied from the Conversation Topic column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ConversationTopic;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ConversationTopic = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public DateTime CreationTime
        {
            // Starts at DateTime.Today. DateTime.Parse of the Creation Date column replaces it
            // when that column holds text.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_CreationTime;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_CreationTime = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String CustomerID
        {
            // Copied from the Customer ID column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_CustomerID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_CustomerID = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public string ContactItemData
        {
            // Returns the decoded number list built while reading, such as "2, 5", not the raw hex
            // text of the column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ContactItemData;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                m_ContactItemData = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public DateTime DeferredDeliveryTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_DeferredDeliveryTime;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_DeferredDeliveryTime = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool DeleteAfterSubmit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_DeleteAfterSubmit;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_DeleteAfterSubmit = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String Department
        {
            // Copied from the Department column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Department;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Department = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool DownloadPictures
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_DownloadPictures;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_DownloadPictures = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String Email1Address
        {
            // Read from the Email Address 1 Address column. The matching type and display name
            // come from Email Address 1 Transport and Email 1 Display Name.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Email1Address;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Email1Address = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String Email1AddressType
        {
            // Holds the Email Address 1 Transport column text.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Email1AddressType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Email1AddressType = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String Email1DisplayName
        {
            // Holds the Email 1 Display Name column text.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Email1DisplayName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Email1DisplayName = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String Email1EntryID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Email1EntryID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Email1EntryID = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String Email2Address
        {
            // Read from the Email Address 2 Address column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Email2Address;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Email2Address = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String Email2AddressType
        {
            // Holds the Email Address 2 Transport column text.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Email2AddressType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Email2AddressType = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String Email2DisplayName
        {
            // Holds the Email 2 Display Name column text.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Email2DisplayName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Email2DisplayName = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String Email2EntryID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Email2EntryID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Email2EntryID = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String Email3Address
        {
            // Read from the Email Address 3 Address column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Email3Address;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Email3Address = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String Email3AddressType
        {
            // Holds the Email Address 3 Transport column text.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Email3AddressType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Email3AddressType = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String Email3DisplayName
        {
            // Holds the Email 3 Display Name column text.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Email3DisplayName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Email3DisplayName = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String Email3EntryID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Email3EntryID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Email3EntryID = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String EntryID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_EntryID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_EntryID = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public DateTime ExpiryTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ExpiryTime;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ExpiryTime = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String FileAs
        {
            // Filled only from the Full Name column, in the same step that fills FullName. After
            // loading, both therefore hold the same text until a setter changes one of them.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_FileAs;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_FileAs = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public Int64 FileUnderId
        {
            // Filled with Int64.Parse of the Contact File UnderId cell cast to string. A cell of
            // another type, or non-numeric text, leaves it at 0.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_FileUnderId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_FileUnderId = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String FirstName
        {
            // Copied from the First Name column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_FirstName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_FirstName = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public int Flags
        {
            // The setter stores any int. Values other than the 0, 1, 8 and 9 produced by reading
            // can appear here, and setting Flags does not update Read or Sent.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Flags;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Flags = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public DateTime FlagDueBy
        {
            // Parsed from the Appointment Reminder Time column, not from a column named after the
            // property.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_FlagDueBy;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_FlagDueBy = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public int FlagIcon
        {
            // Filled with int.Parse of the PR_FLAG_ICON column. It stays 0 when that column is
            // absent or not numeric.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_FlagIcon;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_FlagIcon = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String FlagRequest
        {
            // Holds the FollowUp column text.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_FlagRequest;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_FlagRequest = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public int FlagStatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_FlagStatus;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_FlagStatus = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String FTPSite
        {
            // Copied from the Ftp Site column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_FTPSite;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_FTPSite = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String FullName
        {
            // Copied from the Full Name column; the same column also sets FileAs.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_FullName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_FullName = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String FullNameAndCompany
        {
            // Filled from the Last First Space Only Company column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_FullNameAndCompany;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_FullNameAndCompany = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public int Gender
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Gender;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Gender = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String GovernmentIDNumber
        {
            // Copied from the Government ID Number column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_GovernmentIDNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_GovernmentIDNumber = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool HasPicture
        {
            // True only when the Has Picture cell's text is exactly "1".
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_HasPicture;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_HasPicture = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool HidePaperClip
        {
            // Set from the Hide Attachments column; it is true only for the text "1".
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_HidePaperClip;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_HidePaperClip = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String Hobby
        {
            // Copied from the Hobbies column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Hobby;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Hobby = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String Home2TelephoneNumber
        {
            // Copied from the Home Phone2 column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Home2TelephoneNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Home2TelephoneNumber = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String HomeAddress
        {
            // Copied from the Home Address column. Unlike Business Address, this column does not
            // also fill MailingAddress.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_HomeAddress;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_HomeAddress = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String HomeAddressCity
        {
            // Copied from the Home City column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_HomeAddressCity;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_HomeAddressCity = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String HomeAddressCountry
        {
            // Copied from the Home Country column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_HomeAddressCountry;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_HomeAddressCountry = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String HomeAddressPostalCode
        {
            // Copied from the Home Postal Code column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_HomeAddressPostalCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_HomeAddressPostalCode = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String HomeAddressPostOfficeBox
        {
            // Copied from the Home Post Office Box column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_HomeAddressPostOfficeBox;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_HomeAddressPostOfficeBox = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String HomeAddressState
        {
            // Copied from the Home State column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_HomeAddressState;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_HomeAddressState = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String HomeAddressStreet
        {
            // Copied from the Home Street column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_HomeAddressStreet;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_HomeAddressStreet = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String HomeFaxNumber
        {
            // Copied from the Home Fax column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_HomeFaxNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_HomeFaxNumber = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String HomeTelephoneNumber
        {
            // Copied from the Home Telephone column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_HomeTelephoneNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_HomeTelephoneNumber = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String HTMLBody
        {
            // Holds the HTML Email Body bytes decoded as ISO-8859-1 text, so each byte becomes the
            // character with the same code. For example, byte 0xE9 reads as é.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_HTMLBody;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_HTMLBody = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String IMAddress
        {
            // Copied from the IM Address column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_IMAddress;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_IMAddress = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public int Importance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Importance;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Importance = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String Initials
        {
            // Copied from the Initials column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Initials;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Initials = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public int InternetCodepage
        {
            // Filled with int.Parse of the Internet Code Page column. The value is only stored; it
            // plays no part in how HTMLBody is decoded.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_InternetCodepage;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_InternetCodepage = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String InternetFreeBusyAddress
        {
            // Read from the column named Internet Free.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_InternetFreeBusyAddress;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_InternetFreeBusyAddress = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String ISDNNumber
        {
            // Copied from the ISDN Number column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ISDNNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ISDNNumber = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String JobTitle
        {
            // Copied from the Job Title column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_JobTitle;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_JobTitle = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool Journal
        {
            // Set from the Contact Is Journal column; it is true only for the text "1".
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Journal;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Journal = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String Language
        {
            // Copied from the Language column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Language;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Language = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String LastFirstAndSuffix
        {
            // Copied from the Last First And Suffix column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_LastFirstAndSuffix;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_LastFirstAndSuffix = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String LastFirstNoSpace
        {
            // Copied from the Last First No Space column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_LastFirstNoSpace;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_LastFirstNoSpace = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String LastFirstNoSpaceAndSuffix
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_LastFirstNoSpaceAndSuffix;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_LastFirstNoSpaceAndSuffix = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String LastFirstNoSpaceCompany
        {
            // Copied from the Last First No Space Company column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_LastFirstNoSpaceCompany;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_LastFirstNoSpaceCompany = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String LastFirstSpaceOnly
        {
            // Copied from the Last First Space Only column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_LastFirstSpaceOnly;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_LastFirstSpaceOnly = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String LastFirstSpaceOnlyCompany
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_LastFirstSpaceOnlyCompany;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_LastFirstSpaceOnlyCompany = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public DateTime LastModificationTime
        {
            // Starts at DateTime.Now, including the time of day, when initialize runs. The
            // Modification Date column replaces it when present.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_LastModificationTime;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_LastModificationTime = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String LastName
        {
            // Filled from the Surname column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_LastName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_LastName = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String LastNameAndFirstName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_LastNameAndFirstName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_LastNameAndFirstName = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String MailingAddress
        {
            // Filled only as a copy of the Business Address column. The street, city and other
            // mailing parts come from the Business Address columns named at each property below.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_MailingAddress;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_MailingAddress = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String MailingAddressCity
        {
            // Filled from the Business Address City column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_MailingAddressCity;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_MailingAddressCity = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String MailingAddressCountry
        {
            // Filled from the Business Address Country column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_MailingAddressCountry;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_MailingAddressCountry = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String MailingAddressPostalCode
        {
            // Filled from the Business Postal Code column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_MailingAddressPostalCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_MailingAddressPostalCode = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String MailingAddressPostOfficeBox
        {
            // Filled from the Business PO Box column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_MailingAddressPostOfficeBox;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_MailingAddressPostOfficeBox = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String MailingAddressState
        {
            // Filled from the Business Address State column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_MailingAddressState;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_MailingAddressState = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String MailingAddressStreet
        {
            // Filled from the Business Address Street column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_MailingAddressStreet;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_MailingAddressStreet = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String ManagerName
        {
            // Copied from the Manager Name column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ManagerName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ManagerName = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String MessageClass
        {
            // Reads and writes m_IPMClass rather than a field named after this property.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_IPMClass;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_IPMClass = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String MiddleName
        {
            // Copied from the Middle Name column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_MiddleName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_MiddleName = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String Mileage
        {
            // Copied from the Mileage column as text.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Mileage;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Mileage = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String MobileTelephoneNumber
        {
            // Copied from the Mobile Phone column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_MobileTelephoneNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_MobileTelephoneNumber = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool Modified
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Modified;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Modified = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String NetMeetingAlias
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_NetMeetingAlias;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_NetMeetingAlias = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String NetMeetingServer
        {
            // Set from the part before the slash in that same value. The server and the alias are
            // either both set or both left null.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_NetMeetingServer;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_NetMeetingServer = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String NickName
        {
            // Filled from the Nickname column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_NickName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_NickName = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool NoAging
        {
            // Set from the No Aging column; it is true only for the text "1".
            [MethodImpl(MethodImplOptions.NoInlining)]

            get
            {
                return this.m_NoAging;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_NoAging = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String OfficeLocation
        {
            // Copied from the Office Location column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_OfficeLocation;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_OfficeLocation = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String OrganizationalIDNumber
        {
            // Filled from the Organizational ID column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_OrganizationalIDNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_OrganizationalIDNumber = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool OriginatorDeliveryReportRequested
        {
            // Set from the Global Delivery Report column; it is true only for the text "1".
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_OriginatorDeliveryReportRequested;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_OriginatorDeliveryReportRequested = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String OtherAddress
        {
            // Copied from the Other Address column. The city, country, postal code, post office
            // box, state and street below each come from the Other column of the matching name.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_OtherAddress;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_OtherAddress = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String OtherAddressCity
        {
            // Copied from the Other City column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_OtherAddressCity;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_OtherAddressCity = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String OtherAddressCountry
        {
            // Copied from the Other Country column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_OtherAddressCountry;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_OtherAddressCountry = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String OtherAddressPostalCode
        {
            // Copied from the Other Postal Code column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_OtherAddressPostalCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_OtherAddressPostalCode = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String OtherAddressPostOfficeBox
        {
            // Copied from the Other Post Office Box column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_OtherAddressPostOfficeBox;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_OtherAddressPostOfficeBox = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String OtherAddressState
        {
            // Copied from the Other State column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_OtherAddressState;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_OtherAddressState = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String OtherAddressStreet
        {
            // Copied from the Other Street column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_OtherAddressStreet;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_OtherAddressStreet = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String OtherFaxNumber
        {
            // Filled from the Primary Fax column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_OtherFaxNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_OtherFaxNumber = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String OtherTelephoneNumber
        {
            // Filled from the Other Phone column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_OtherTelephoneNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_OtherTelephoneNumber = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public int OutlookInternalVersion
        {
            // Filled with int.Parse of the column spelled Outllok Internal Version. The row's
            // column name must use that exact spelling for the value to be read.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_OutlookInternalVersion;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_OutlookInternalVersion = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String OutlookVersion
        {
            // Copied from the Outlook Version column as text, unlike the numeric internal version.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_OutlookVersion;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_OutlookVersion = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String PagerNumber
        {
            // Filled from the Pager Phone column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_PagerNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_PagerNumber = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String PersonalHomePage
        {
            // Copied from the Personal Home Page column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_PersonalHomePage;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_PersonalHomePage = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String PrimaryTelephoneNumber
        {
            // Copied from the Primary Telephone column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_PrimaryTelephoneNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_PrimaryTelephoneNumber = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String Profession
        {
            // Copied from the Profession column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Profession;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Profession = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String RadioTelephoneNumber
        {
            // Filled from the Radio Phone column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_RadioTelephoneNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_RadioTelephoneNumber = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool Read
        {
            // Derived from the mfRead bit of the Flags column. It starts true, so an item with no
            // Flags column counts as read.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Read;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Read = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool ReadReceiptRequested
        {
            // Set from the Read Receipt column; it is true only for the text "1".
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ReadReceiptRequested;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ReadReceiptRequested = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String ReceivedByEntryID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ReceivedByEntryID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ReceivedByEntryID = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String ReceivedByName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ReceivedByName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ReceivedByName = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String ReceivedOnBehalfOfEntryID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ReceivedOnBehalfOfEntryID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ReceivedOnBehalfOfEntryID = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String ReceivedOnBehalfOfName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ReceivedOnBehalfOfName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ReceivedOnBehalfOfName = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public DateTime ReceivedTime
        {
            // Parsed from the column named Date. It starts at DateTime.Today.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ReceivedTime;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ReceivedTime = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool RecipientReassignmentProhibited
        {
            // Set from the Reassignment Prohibited column; it is true only for the text "1".
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_RecipientReassignmentProhibited;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_RecipientReassignmentProhibited = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String ReferredBy
        {
            // Filled from the Preferred By Name column. The separate Contact Referred By column
            // fills ReferredBy2.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ReferredBy;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ReferredBy = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool ReminderOverrideDefault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ReminderOverrideDefault;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ReminderOverrideDefault = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool ReminderPlaySound
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ReminderPlaySound;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ReminderPlaySound = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool ReminderSet
        {
            // Set from the Reminder Alarm column; it is true only for the text "1".
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ReminderSet;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ReminderSet = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String ReminderSoundFile
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ReminderSoundFile;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ReminderSoundFile = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public DateTime ReminderTime
        {
            // Parsed from the Reminder Time column. Without that column it keeps the shared
            // default date from initialize.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ReminderTime;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ReminderTime = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String ReplyRecipientNames
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ReplyRecipientNames;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ReplyRecipientNames = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String RTFBody
        {
            // Holds the string that LzfuDecoderVersion2 returns through its out parameter for the
            // RTF Compressed Body bytes.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_RTFBody;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_RTFBody = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public int SelectedMailingAddress
        {
            // The setter accepts any int. The 0 to 3 check applies only when the value comes from
            // the row.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_SelectedMailingAddress;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_SelectedMailingAddress = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String SenderEmailAddress
        {
            // Filled from the Second Sender Address column. The Sender Address column goes to
            // SentOnBehalfOfEmailAddress instead.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_SenderEmailAddress;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_SenderEmailAddress = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String SenderEmailType
        {
            // Filled from the Second Sender Access Method column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_SenderEmailType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_SenderEmailType = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String SenderEntryID
        {
            // Holds the Second Sender Structure bytes as uppercase hex, with no separators.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_SenderEntryID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_SenderEntryID = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String SenderName
        {
            // Filled from the Second Sender Structure Name column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_SenderName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_SenderName = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public int Sensitivity
        {
            // Filled with int.Parse of the Sensitivity column and stored without any range check.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Sensitivity;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Sensitivity = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool Sent
        {
            // Set to false when the Flags column has the mfUnsent bit, and true otherwise. It
            // starts true.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Sent;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Sent = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public DateTime SentOn
        {
            // Parsed from the column named Submit date, with a lower-case d. It starts at
            // DateTime.Today.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_SentOn;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_SentOn = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String SentOnBehalfOfEmailAddress
        {
            // Filled from the Sender Address column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_SentOnBehalfOfEmailAddress;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_SentOnBehalfOfEmailAddress = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String SentOnBehalfOfEmailType
        {
            // Filled from the Sender Access Method column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_SentOnBehalfOfEmailType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_SentOnBehalfOfEmailType = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String SentOnBehalfOfEntryID
        {
            // Holds the Sender Structure bytes as uppercase hex, converted the same way as
            // SenderEntryID.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_SentOnBehalfOfEntryID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_SentOnBehalfOfEntryID = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String SentOnBehalfOfName
        {
            // Filled from the Sender Structure Name column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_SentOnBehalfOfName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_SentOnBehalfOfName = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public int Size
        {
            // Filled with int.Parse of the Message Size column. A size above Int32.MaxValue fails
            // to parse and leaves 0.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Size;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Size = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String Spouse
        {
            // Filled from the Spouse Name column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Spouse;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Spouse = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String Subject
        {
            // Filled from the Email Subject column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Subject;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Subject = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool Submitted
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Submitted;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Submitted = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String Suffix
        {
            // Copied from the Suffix column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Suffix;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Suffix = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String TelexNumber
        {
            // Copied from the Telex Number column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_TelexNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_TelexNumber = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String Title
        {
            // Copied from the Title column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Title;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Title = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String To
        {
            // Holds the Sent To Address column as one string, without splitting the recipients.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_To;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_To = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String TTYTDDTelephoneNumber
        {
            // Filled from the column named TTY/TDD Phone, with the slash included in the name.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_TTYTDDTelephoneNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_TTYTDDTelephoneNumber = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool UnRead
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_UnRead;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_UnRead = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String User1
        {
            // Filled from the User Field 1 column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_User1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_User1 = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String User2
        {
            // Filled from the User Field 2 column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_User2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_User2 = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String User3
        {
            // Filled from the User Field 3 column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_User3;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_User3 = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String User4
        {
            // Filled from the User Field 4 column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_User4;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_User4 = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String UserCertificate
        {
            // Copied as text from the User Certificate column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_UserCertificate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_UserCertificate = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String UserDefined
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_UserDefined;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_UserDefined = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public ArrayList UserProperties
        {
            // Returns the list object itself, so a caller that adds or removes entries changes
            // this item's list. It is null when the row had no Contact User Defined Property
            // column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_UserProperties;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_UserProperties = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String VotingOptions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_VotingOptions;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_VotingOptions = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String VotingResponse
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_VotingResponse;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_VotingResponse = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String WebPage
        {
            // Filled from the column named Webpage, written as one word.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_WebPage;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_WebPage = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String YomiCompanyName
        {
            // Filled from the Yomi Company Name column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_YomiCompanyName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_YomiCompanyName = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String YomiFirstName
        {
            // Filled from the Yomi First Name column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_YomiFirstName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_YomiFirstName = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public String YomiLastName
        {
            // Filled from the Yomi Last Name column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_YomiLastName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_YomiLastName = value;
            }
        }


        /// <summary>
        /// 
        /// </summary>
        public bool ReplyRequested
        {
            // Set from the Reply Requested column; it is true only for the text "1".
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ReplyRequested;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ReplyRequested = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool ResponseRequested
        {
            // Set from the Response Requested column; it is true only for the text "1".
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ResponseRequested;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ResponseRequested = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public long ReminderMinutesBeforeStart
        {
            // Filled with Int64.Parse of the Reminder Minutes Before Appointment Start cell. The
            // cell must hold a string, or the cast throws and the value stays 0.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ReminderMinutesBeforeStart;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ReminderMinutesBeforeStart = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public long TaskMode
        {
            // Filled with Int64.Parse of the Task Mode cell cast to string. It stays 0 on failure.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_TaskMode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_TaskMode = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public string Fax2EmailAddress
        {
            // Filled from the Fax2 Email Address column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Fax2EmailAddress;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Fax2EmailAddress = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public string Fax3EmailAddress
        {
            // Filled from the Fax3 Email Address column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Fax3EmailAddress;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Fax3EmailAddress = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public string Fax1EmailAddress
        {
            // Filled from the Fax1 Email Address column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Fax1EmailAddress;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Fax1EmailAddress = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public string Fax2AddrType
        {
            // Filled from the Fax2 Addr Type column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Fax2AddrType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Fax2AddrType = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public string Fax3AddrType
        {
            // Filled from the Fax3 Addr Type column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Fax3AddrType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Fax3AddrType = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public string Fax1AddrType
        {
            // Filled from the Fax1 Addr Type column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Fax1AddrType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Fax1AddrType = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public string Fax2OriginalDisplayName
        {
            // Filled from the Fax2 Original Display Name column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Fax2OriginalDisplayName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Fax2OriginalDisplayName = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public string Fax3OriginalDisplayName
        {
            // Filled from the Fax3 Original Display Name column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Fax3OriginalDisplayName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Fax3OriginalDisplayName = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public string Fax1OriginalDisplayName
        {
            // Filled from the Fax1 Original Display Name column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Fax1OriginalDisplayName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Fax1OriginalDisplayName = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public string ReferredBy2
        {
            // Filled from the Contact Referred By column, separately from ReferredBy.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ReferredBy2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ReferredBy2 = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public string WorkAddressCountryCode
        {
            // Filled from the Work Address Country Code column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_WorkAddressCountryCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_WorkAddressCountryCode = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public string HomeAddressCountryCode
        {
            // Filled from the Home Address Country Code column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_HomeAddressCountryCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_HomeAddressCountryCode = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public string OtherAddressCountryCode
        {
            // Filled from the Other Address Country Code column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_OtherAddressCountryCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_OtherAddressCountryCode = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public string AddressCountryCode
        {
            // Filled from the Address Country Code column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_AddressCountryCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_AddressCountryCode = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public string Location
        {
            // Filled from the Location column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Location;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Location = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public Int64 ContactCharSet
        {
            // Parsed from the Contact CharSet column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ContactCharSet;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ContactCharSet = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public Int64 ConfDefServerIndex
        {
            // Parsed from the Contact Conf Def Server Index column. It is stored separately from
            // ConfServerNames and is not used to pick a server from that text.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ConfDefServerIndex;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ConfDefServerIndex = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public string ConfServerNames
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ConfServerNames;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ConfServerNames = value;
            }
        }

        #endregion
        #endregion

        #region " Methods Section "
        /// <summary>
        /// Initializes a new instance of the <see cref="ContactItem"/>.
        /// </summary>
        /// <param name="p_msgID"></param>
        /// <param name="p_objDataRow"></param>
        /// <param name="p_Attachments"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ContactItem(Int64 p_msgID, DataRow p_objDataRow, DataTable p_Attachments)
        {
            // Defaults must be in place before the row is read, because readContactProperties
            // overwrites only fields whose columns are present and non-empty. Every other field
            // keeps the value set by initialize.
            initialize();
            // With deleted-item recovery switched on, the item counts as deleted unless
            // checkIsDeleted reports this message id as not deleted. With recovery off, no
            // contact is marked deleted.
            m_IsDeleted = PSTReaderManager.m_bRecoverDeletedItems;
            this.m_msgID = p_msgID;
            // The row and attachments table are stored on the instance. The two read calls below
            // take them from these fields.
            m_msgDataRowObj = p_objDataRow;
            m_msgAttachments = p_Attachments;

            if (PSTReaderManager.m_bRecoverDeletedItems && !checkIsDeleted(p_msgID))
            {
                m_IsDeleted = false;
            }

            // The returned bool is not used. A null row returns false and leaves every field at
            // its initialize default.
            this.readContactProperties(this.m_msgDataRowObj);
            // Attachments are read after the properties, from the same table stored above.
            this.readAttachments(this.m_msgAttachments);
        }

        /// <summary>
        /// Initliases the properties with default values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void initialize()
        {
            // Sets every field to a fixed starting value. readContactProperties then overwrites
            // only the fields whose columns it finds, so these are the values a caller sees for
            // anything the row lacks.
            this.m__Reserved4 = 0;
            this.m__Reserved5 = 0;
            this.m_AlternateRecipientAllowed = false;
            // DateTime.Parse reads this literal with the current culture. 1/1 gives the same date
            // whether the culture puts the month or the day first, and the same literal is parsed
            // again for each date field below that uses it.
            this.m_Anniversary = DateTime.Parse("1/1/4500 12:00:00 AM");
            this.m_AssistantName = null;
            this.m_AssistantTelephoneNumber = null;
            this.m_AutoForwarded = false;
            this.m_BCC = null;
            this.m_BillingInformation = null;
            this.m_Birthday = DateTime.Parse("1/1/4500 12:00:00 AM");
            this.m_Body = null;
            this.m_BodyFormat = 0;
            this.m_Business2TelephoneNumber = null;
            this.m_BusinessAddress = null;
            this.m_BusinessAddressCity = null;
            this.m_BusinessAddressCountry = null;
            this.m_BusinessAddressPostalCode = null;
            this.m_BusinessAddressPostOfficeBox = null;
            this.m_BusinessAddressState = null;
            this.m_BusinessAddressStreet = null;
            this.m_BusinessFaxNumber = null;
            this.m_BusinessHomePage = null;
            this.m_BusinessTelephoneNumber = null;
            this.m_CallbackTelephoneNumber = null;
            this.m_CarTelephoneNumber = null;
            this.m_Categories = null;
            this.m_CC = null;
            this.m_Children = null;
            this.m_Companies = null;
            this.m_CompanyAndFullName = null;
            this.m_CompanyLastFirstNoSpace = null;
            this.m_CompanyLastFirstSpaceOnly = null;
            this.m_CompanyMainTelephoneNumber = null;
            this.m_CompanyName = null;
            this.m_ComputerNetworkName = null;
            this.m_ContactAccount = null;
            this.m_ConversationIndex = null;
            this.m_ConversationTopic = null;
            // CreationTime, ReceivedTime and SentOn start at today's date at midnight.
            // LastModificationTime instead uses DateTime.Now, which includes the time of day.
            this.m_CreationTime = DateTime.Today;
            this.m_CustomerID = null;
            this.m_ContactItemData = null;
            this.m_DeferredDeliveryTime = DateTime.Parse("1/1/4500 12:00:00 AM");
            this.m_DeleteAfterSubmit = false;
            this.m_Department = null;
            this.m_DownloadPictures = false;
            this.m_Email1Address = null;
            this.m_Email1AddressType = null;
            this.m_Email1DisplayName = null;
            this.m_Email1EntryID = null;
            this.m_Email2Address = null;
            this.m_Email2AddressType = null;
            this.m_Email2DisplayName = null;
            this.m_Email2EntryID = null;
            this.m_Email3Address = null;
            this.m_Email3AddressType = null;
            this.m_Email3DisplayName = null;
            this.m_Email3EntryID = null;
            this.m_EntryID = null;
            this.m_ExpiryTime = DateTime.Parse("1/1/4500 12:00:00 AM");
            this.m_FileAs = null;
            this.m_FileUnderId = 0;
            this.m_FirstName = null;
            // Flags starts at 1, which agrees with m_Read true and m_Sent true set further down; a
            // Flags column whose value has mfRead set and mfUnsent clear produces the same state.
            this.m_Flags = 1;
            this.m_FlagDueBy = DateTime.Parse("1/1/4500 12:00:00 AM");
            this.m_FlagIcon = 0;
            this.m_FlagRequest = null;
            this.m_FlagStatus = 0;
            this.m_FTPSite = null;
            this.m_FullName = null;
            this.m_FullNameAndCompany = null;
            this.m_Gender = 0;
            this.m_GovernmentIDNumber = null;
            this.m_HasPicture = false;
            this.m_HidePaperClip = false;
            this.m_Hobby = null;
            this.m_Home2TelephoneNumber = null;
            this.m_HomeAddress = null;
            this.m_HomeAddressCity = null;
            this.m_HomeAddressCountry = null;
            this.m_HomeAddressPostalCode = null;
            this.m_HomeAddressPostOfficeBox = null;
            this.m_HomeAddressState = null;
            this.m_HomeAddressStreet = null;
            this.m_HomeFaxNumber = null;
            this.m_HomeTelephoneNumber = null;
            this.m_HTMLBody = null;
            this.m_IMAddress = null;
            // The message class starts as IPM.Contact. Any non-empty IPM Class column replaces it.
            this.m_IPMClass = "IPM.Contact";
            this.m_Importance = 1;
            this.m_Initials = null;
            this.m_InternetCodepage = 0;
            this.m_InternetFreeBusyAddress = null;
            this.m_ISDNNumber = null;
            this.m_JobTitle = null;
            this.m_Journal = false;
            this.m_Language = null;
            this.m_LastFirstAndSuffix = null;
            this.m_LastFirstNoSpace = null;
            this.m_LastFirstNoSpaceAndSuffix = null;
            this.m_LastFirstNoSpaceCompany = null;
            this.m_LastFirstSpaceOnly = null;
            this.m_LastFirstSpaceOnlyCompany = null;
            this.m_LastModificationTime = DateTime.Now;
            this.m_LastName = null;
            this.m_LastNameAndFirstName = null;
            this.m_MailingAddress = null;
            this.m_MailingAddressCity = null;
            this.m_MailingAddressCountry = null;
            this.m_MailingAddressPostalCode = null;
            this.m_MailingAddressPostOfficeBox = null;
            this.m_MailingAddressState = null;
            this.m_MailingAddressStreet = null;
            this.m_ManagerName = null;
            this.m_MiddleName = null;
            this.m_Mileage = null;
            this.m_MobileTelephoneNumber = null;
            this.m_Modified = false;
            this.m_NetMeetingAlias = null;
            this.m_NetMeetingServer = null;
            this.m_NickName = null;
            this.m_NoAging = false;
            this.m_OfficeLocation = null;
            this.m_OrganizationalIDNumber = null;
            this.m_OriginatorDeliveryReportRequested = false;
            this.m_OtherAddress = null;
            this.m_OtherAddressCity = null;
            this.m_OtherAddressCountry = null;
            this.m_OtherAddressPostalCode = null;
            this.m_OtherAddressPostOfficeBox = null;
            this.m_OtherAddressState = null;
            this.m_OtherAddressStreet = null;
            this.m_OtherFaxNumber = null;
            this.m_OtherTelephoneNumber = null;
            this.m_OutlookInternalVersion = 0;
            this.m_OutlookVersion = null;
            this.m_PagerNumber = null;
            this.m_PersonalHomePage = null;
            this.m_PrimaryTelephoneNumber = null;
            this.m_Profession = null;
            this.m_RadioTelephoneNumber = null;
            // With Read and Sent both true, a row without a Flags column yields a read, sent item.
            this.m_Read = true;
            this.m_ReadReceiptRequested = false;
            this.m_ReceivedByEntryID = null;
            this.m_ReceivedByName = null;
            this.m_ReceivedOnBehalfOfEntryID = null;
            this.m_ReceivedOnBehalfOfName = null;
            this.m_ReceivedTime = DateTime.Today;
            this.m_RecipientReassignmentProhibited = false;
            this.m_ReferredBy = null;
            this.m_ReminderOverrideDefault = false;
            this.m_ReminderPlaySound = false;
            this.m_ReminderSet = false;
            this.m_ReminderSoundFile = null;
            this.m_ReminderTime = DateTime.Parse("1/1/4500 12:00:00 AM");
            this.m_ReplyRecipientNames = null;
            this.m_RTFBody = null;
            this.m_SelectedMailingAddress = 0;
            this.m_SenderEmailAddress = null;
            this.m_SenderEmailType = null;
            this.m_SenderEntryID = null;
            this.m_SenderName = null;
            this.m_Sensitivity = 0;
            this.m_Sent = true;
            this.m_SentOn = DateTime.Today;
            this.m_SentOnBehalfOfEmailAddress = null;
            this.m_SentOnBehalfOfEmailType = null;
            this.m_SentOnBehalfOfEntryID = null;
            this.m_SentOnBehalfOfName = null;
            this.m_Size = 0;
            this.m_Spouse = null;
            this.m_Subject = null;
            this.m_Submitted = false;
            this.m_Suffix = null;
            this.m_TelexNumber = null;
            this.m_Title = null;
            this.m_To = null;
            this.m_TTYTDDTelephoneNumber = null;
            this.m_UnRead = false;
            this.m_User1 = null;
            this.m_User2 = null;
            this.m_User3 = null;
            this.m_User4 = null;
            this.m_UserCertificate = null;
            this.m_UserProperties = null;
            this.m_VotingOptions = null;
            this.m_VotingResponse = null;
            this.m_WebPage = null;
            this.m_YomiCompanyName = null;
            this.m_YomiFirstName = null;
            this.m_YomiLastName = null;

            this.m_ReplyRequested = false;
            this.m_ResponseRequested = false;
            this.m_ReminderMinutesBeforeStart = 0;
            this.m_TaskMode = 0;

            // Additional properties - as found in Outlook'2003 MAPI Properties documentation
            this.m_Fax2EmailAddress = null;
            this.m_Fax3EmailAddress = null;
            this.m_Fax1EmailAddress = null;
            this.m_Fax2AddrType = null;
            this.m_Fax3AddrType = null;
            this.m_Fax1AddrType = null;
            this.m_Fax2OriginalDisplayName = null;
            this.m_Fax3OriginalDisplayName = null;
            this.m_Fax1OriginalDisplayName = null;
            this.m_ReferredBy2 = null;
            this.m_WorkAddressCountryCode = null;
            this.m_HomeAddressCountryCode = null;
            this.m_OtherAddressCountryCode = null;
            this.m_AddressCountryCode = null;
            this.m_Location = null;
            this.m_ContactCharSet = 0;
            this.m_ConfDefServerIndex = 0;
            this.m_ConfServerNames = null;
        }

      /// <summary>
      /// Decoding value based on hex string
      /// </summary>
      /// <param name="hexString"></param>
      /// <returns></returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private byte[] HexString2Bytes(string hexString)
        {
            // Turns a string of hex digit pairs into bytes, first pair first: "0A1B" gives {0x0A,
            // 0x1B}. Null input returns null.
            if (hexString == null)
            {
                return null;
            }
            int hexStringLength = hexString.Length; 
            // An odd number of characters cannot form whole pairs, so input such as "ABC" also
            // returns null.
            if (hexStringLength % 2 == 1)
            {
                return null;
            }
            int bytesLength = hexStringLength / 2;

            // The array is sized before any parsing, so every byte starts at zero.
            byte[] bytes = new byte[bytesLength];

            try
            {
                for (int hexStringIndex = 0; hexStringIndex != bytesLength; ++hexStringIndex)
                {
                    // Each pair is parsed with NumberStyles.HexNumber, which accepts upper- or
                    // lower-case digits and surrounding white space but no 0x prefix. For example,
                    // "ff" gives 255.
                    bytes[hexStringIndex] = (byte)int.Parse(hexString.Substring(hexStringIndex * 2, 2), NumberStyles.HexNumber);
                }
            }
            catch (System.Exception)
            {
            }
            // A pair that fails to parse ends the loop through the empty catch. The array then
            // holds the bytes parsed so far followed by zeros: "0AZZ" gives {0x0A, 0x00}.
            return bytes;
        }

        /// <summary>
        /// Reads message properties.
        /// </summary>
        /// <param name="p_objDataRow"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool readContactProperties(DataRow p_objDataRow)
        {
            string strPR_USER_ENTRYID = string.Empty;
            string strPR_USER_NAME = string.Empty;
          
            // A null row returns false at once, before any column is touched.
            if (p_objDataRow == null) return false;
            // Columns are visited in table order. A column changes a field only if its name
            // appears in the switch; columns with other names are ignored.
            foreach (DataColumn col in p_objDataRow.Table.Columns)
            {
                // Each column has its own try block, so an exception from a parse or cast drops
                // only that column, and the loop goes on with the next one.
                try
                {
                    // DBNull cells and cells whose text is empty are skipped before the switch.
                    // Text read from the row is therefore never empty: a missing value stays null
                    // or at its default.
                    if ((p_objDataRow[col] == System.DBNull.Value) || (p_objDataRow[col].ToString() == string.Empty))
                        continue;
                    // Column names are compared with ordinary string equality, which is exact and
                    // case-sensitive.
                    switch (col.ColumnName)
                    {
                        case "PrAlternate Recipient Allowed":
                            // Boolean columns count as true only for the exact text "1". For
                            // example, "1" gives true, while "0", "-1" or "True" give false.
                            m_AlternateRecipientAllowed = ((p_objDataRow[col].ToString() == "1"));
                            break;
                        case "Anniversary":
                            // DateTime.Parse reads the text with the current culture's formats.
                            // Text it cannot read throws, and the catch keeps the default date.
                            if ((p_objDataRow[col] != System.DBNull.Value) && (p_objDataRow[col].ToString() != ""))
                                m_Anniversary = DateTime.Parse(p_objDataRow[col].ToString());
                            break;
                        case "Assistant Name":
                            m_AssistantName = p_objDataRow[col].ToString();
                            break;
                        case "Assistant Phone":
                            m_AssistantTelephoneNumber = p_objDataRow[col].ToString();
                            break;
                        case "BCC Addresses":
                            m_BCC = p_objDataRow[col].ToString();
                            break;
                        case "Billing Information":
                            m_BillingInformation = p_objDataRow[col].ToString();
                            break;
                        case "Birthday":
                            if ((p_objDataRow[col] != System.DBNull.Value) && (p_objDataRow[col].ToString() != ""))
                                m_Birthday = DateTime.Parse(p_objDataRow[col].ToString());
                            break;
                        case "Plain Text Email Body":
                            m_Body = p_objDataRow[col].ToString();
                            break;
                        case "Body Format":
                            // int.Parse of the cell text; a failure leaves the value set by
                            // initialize.
                            m_BodyFormat = int.Parse(p_objDataRow[col].ToString());
                            break;
                        case "Business Phone2":
                            m_Business2TelephoneNumber = p_objDataRow[col].ToString();
                            break;
                        case "Business Address":
                            m_BusinessAddress = p_objDataRow[col].ToString();
                            // The same text is also stored as the mailing address, so after
                            // loading MailingAddress matches Business Address.
                            m_MailingAddress = p_objDataRow[col].ToString();
                            break;
                        case "Work City":
                            m_BusinessAddressCity = p_objDataRow[col].ToString();
                            break;
                        case "Work Country":
                            m_BusinessAddressCountry = p_objDataRow[col].ToString();
                            break;
                        case "Work Postal Code":
                            m_BusinessAddressPostalCode = p_objDataRow[col].ToString();
                            break;
                        case "Work Post Office Box":
                            m_BusinessAddressPostOfficeBox = p_objDataRow[col].ToString();
                            break;
                        case "Work State":
                            m_BusinessAddressState = p_objDataRow[col].ToString();
                            break;
                        case "Work Street":
                            m_BusinessAddressStreet = p_objDataRow[col].ToString();
                            break;
                        case "Business Fax":
                            m_BusinessFaxNumber = p_objDataRow[col].ToString();
                            break;
                        case "Business Home Page":
                            m_BusinessHomePage = p_objDataRow[col].ToString();
                            break;
                        case "Business Telephone":
                            m_BusinessTelephoneNumber = p_objDataRow[col].ToString();
                            break;
                        case "Callback Telephone":
                            m_CallbackTelephoneNumber = p_objDataRow[col].ToString();
                            break;
                        case "Car Phone":
                            m_CarTelephoneNumber = p_objDataRow[col].ToString();
                            break;
                        case "Keywords":
                            // The Keywords column maps to Categories.
                            m_Categories = p_objDataRow[col].ToString();
                            break;
                        case "CC Addresses":
                            m_CC = p_objDataRow[col].ToString();
                            break;
                        case "childrens Names":
                            m_Children = p_objDataRow[col].ToString();
                            break;
                        case "Task Companies":
                            m_Companies = p_objDataRow[col].ToString();
                            break;
                        case "Company Last First No Space":
                            m_CompanyLastFirstNoSpace = p_objDataRow[col].ToString();
                            break;
                        case "Company Last First Space Only":
                            m_CompanyLastFirstSpaceOnly = p_objDataRow[col].ToString();
                            break;
                        case "Company Main Phone":
                            m_CompanyMainTelephoneNumber = p_objDataRow[col].ToString();
                            break;
                        case "Company Name":
                            m_CompanyName = p_objDataRow[col].ToString();
                            break;
                        case "Computer Network Name":
                            m_ComputerNetworkName = p_objDataRow[col].ToString();
                            break;
                        case "Contacts":
                            m_Contacts = p_objDataRow[col].ToString();
                            break;
                        case "Contact Account Name":
                            m_ContactAccount = p_objDataRow[col].ToString();
                            break;
                        case "Conversation Index":
                            m_ConversationIndex = p_objDataRow[col].ToString();
                            break;
                        case "Conversation Topic":
                            m_ConversationTopic = p_objDataRow[col].ToString();
                            break;
                        case "Creation Date":
                            if ((p_objDataRow[col] != System.DBNull.Value) && (p_objDataRow[col].ToString() != ""))
                                m_CreationTime = DateTime.Parse(p_objDataRow[col].ToString());
                            break;
                        case "Customer ID":
                            m_CustomerID = p_objDataRow[col].ToString();
                            break;
                        case "ContactItemData":
                            // The cell is hex text read eight characters at a time. Each chunk
                            // becomes four bytes and then a UInt32 in the machine's byte order,
                            // and values from 1 to 65534 are appended in decimal.
                            int index = 0;
                            string contactdata = p_objDataRow[col].ToString();
                            string ssss = null;
                            byte[] tmp1 = new byte[4];
                            // Worked case on a little-endian machine: for
                            // "020000000000000005000000", "02000000" reads as 2 and adds "2, ",
                            // "00000000" reads as 0 and adds nothing, and "05000000" adds "5". The
                            // result is "2, 5".
                            while (index < contactdata.Length)
                            {
                                // Substring needs eight characters starting at index. If the text
                                // length is not a multiple of eight, the last call throws, the
                                // catch ends this column, and the numbers already appended are
                                // kept.
                                ssss = contactdata.Substring(index, 8);
                                tmp1 = HexString2Bytes(ssss);
                                UInt64 type1 = BitConverter.ToUInt32(tmp1, 0);
                                // Zero and values of 65535 or more are skipped. m_ContactItemData
                                // starts null, and C# string concatenation treats null as empty,
                                // so the first append gives just the number's text.
                                if (type1 < 65535 && type1 > 0)
                                    m_ContactItemData = m_ContactItemData + type1;
                                index = index + 8;
                                // A separator is written only after an accepted value that is not
                                // in the last chunk. A zero between two accepted values therefore
                                // adds no extra comma.
                                if (index < contactdata.Length && (type1 < 65535 && type1 > 0))
                                    m_ContactItemData = m_ContactItemData + ", ";
                            }
                            break;
                        case "Department":
                            m_Department = p_objDataRow[col].ToString();
                            break;
                        case "Email Address 1 Address":
                            m_Email1Address = p_objDataRow[col].ToString();
                            break;
                        case "Email Address 1 Transport":
                            m_Email1AddressType = p_objDataRow[col].ToString();
                            break;
                        case "Email 1 Display Name":
                            m_Email1DisplayName = p_objDataRow[col].ToString();
                            break;
                        case "Email Address 2 Address":
                            m_Email2Address = p_objDataRow[col].ToString();
                            break;
                        case "Email Address 2 Transport":
                            m_Email2AddressType = p_objDataRow[col].ToString();
                            break;
                        case "Email 2 Display Name":
                            m_Email2DisplayName = p_objDataRow[col].ToString();
                            break;
                        case "Email Address 3 Address":
                            m_Email3Address = p_objDataRow[col].ToString();
                            break;
                        case "Email Address 3 Transport":
                            m_Email3AddressType = p_objDataRow[col].ToString();
                            break;
                        case "Email 3 Display Name":
                            m_Email3DisplayName = p_objDataRow[col].ToString();
                            break;
                        case "Contact File UnderId":
                            // The cell is cast straight to string before parsing, so a cell of a
                            // numeric type throws and the field keeps 0.
                            m_FileUnderId = Int64.Parse(((string)p_objDataRow[col]));
                            break;
                        case "First Name":
                            m_FirstName = p_objDataRow[col].ToString();
                            break;
                        case "Appointment Reminder Time":
                            if ((p_objDataRow[col] != System.DBNull.Value) && (p_objDataRow[col].ToString() != ""))
                                m_FlagDueBy = DateTime.Parse(p_objDataRow[col].ToString());
                            break;
                        case "PR_FLAG_ICON":
                            m_FlagIcon = int.Parse(p_objDataRow[col].ToString());
                            break;
                        case "FollowUp":
                            m_FlagRequest = p_objDataRow[col].ToString();
                            break;
                        case "Flags":
                            // int.Parse runs before anything is assigned, so text that is not a
                            // number leaves Flags, Read and Sent all unchanged.
                            int iFlags = int.Parse(p_objDataRow[col].ToString());
                            int iTmpFlag = 0;

                            // Only two bits of the stored flags are carried over. The mfRead bit
                            // becomes bit value 1 and sets Read. The mfUnsent bit becomes bit value 8
                            // and clears Sent. For example, a value with only mfRead set gives
                            // Flags = 1, Read = true and Sent = true.
                            iTmpFlag = (((iFlags & (int)flagValues.mfRead) == (int)flagValues.mfRead) ? (iTmpFlag | 1) : iTmpFlag);
                            m_Read = (((iFlags & (int)flagValues.mfRead) == (int)flagValues.mfRead) ? true : false);
                            iTmpFlag = (((iFlags & (int)flagValues.mfUnsent) == (int)flagValues.mfUnsent) ? (iTmpFlag | 8) : iTmpFlag);
                            m_Sent = (((iFlags & (int)flagValues.mfUnsent) == (int)flagValues.mfUnsent) ? false : true);
                            // Flags keeps only those two mapped bits, and every other stored bit
                            // is dropped. For example, a value with both mfRead and mfUnsent set
                            // gives Flags 9, Read true and Sent false.
                            this.m_Flags = iTmpFlag;
                            break;
                        case "Ftp Site":
                            m_FTPSite = p_objDataRow[col].ToString();
                            break;
                        case "Full Name":
                            m_FullName = p_objDataRow[col].ToString();
                            // Full Name also becomes FileAs; no other column sets FileAs.
                            m_FileAs = p_objDataRow[col].ToString();
                            break;
                        case "Last First Space Only Company":
                            m_FullNameAndCompany = p_objDataRow[col].ToString();
                            break;
                        case "Government ID Number":
                            m_GovernmentIDNumber = p_objDataRow[col].ToString();
                            break;
                        case "Has Picture":
                            m_HasPicture = ((p_objDataRow[col].ToString() == "1"));
                            break;
                        case "Hide Attachments":
                            m_HidePaperClip = ((p_objDataRow[col].ToString() == "1"));
                            break;
                        case "Hobbies":
                            m_Hobby = p_objDataRow[col].ToString();
                            break;
                        case "Home Phone2":
                            m_Home2TelephoneNumber = p_objDataRow[col].ToString();
                            break;
                        case "Home Address":
                            m_HomeAddress = p_objDataRow[col].ToString();
                            break;
                        case "Home City":
                            m_HomeAddressCity = p_objDataRow[col].ToString();
                            break;
                        case "Home Country":
                            m_HomeAddressCountry = p_objDataRow[col].ToString();
                            break;
                        case "Home Postal Code":
                            m_HomeAddressPostalCode = p_objDataRow[col].ToString();
                            break;
                        case "Home Post Office Box":
                            m_HomeAddressPostOfficeBox = p_objDataRow[col].ToString();
                            break;
                        case "Home State":
                            m_HomeAddressState = p_objDataRow[col].ToString();
                            break;
                        case "Home Street":
                            m_HomeAddressStreet = p_objDataRow[col].ToString();
                            break;
                        case "Home Fax":
                            m_HomeFaxNumber = p_objDataRow[col].ToString();
                            break;
                        case "Home Telephone":
                            m_HomeTelephoneNumber = p_objDataRow[col].ToString();
                            break;
                        case "HTML Email Body":
                            // The cell must hold a byte array. The bytes are taken as ISO-8859-1,
                            // converted to UTF-8 bytes, then decoded as UTF-8, which gives the
                            // same characters as a direct Latin-1 decode: byte 0xE9 becomes é,
                            // then C3 A9, then é again. A string cell throws on the cast, and
                            // HTMLBody stays null.
                            m_HTMLBody = System.Text.Encoding.UTF8.GetString(System.Text.Encoding.Convert(System.Text.Encoding.GetEncoding("iso-8859-1"), System.Text.Encoding.UTF8, (byte[])p_objDataRow[col]));
                            break;
                        case "IM Address":
                            m_IMAddress = p_objDataRow[col].ToString();
                            break;
                        case "Initials":
                            m_Initials = p_objDataRow[col].ToString();
                            break;
                        case "Internet Code Page":
                            m_InternetCodepage = int.Parse(p_objDataRow[col].ToString());
                            break;
                        case "Internet Free":
                            m_InternetFreeBusyAddress = p_objDataRow[col].ToString();
                            break;
                        case "ISDN Number":
                            m_ISDNNumber = p_objDataRow[col].ToString();
                            break;
                        case "Job Title":
                            m_JobTitle = p_objDataRow[col].ToString();
                            break;
                        case "Contact Is Journal":
                            m_Journal = ((p_objDataRow[col].ToString() == "1"));
                            break;
                        case "Language":
                            m_Language = p_objDataRow[col].ToString();
                            break;
                        case "Last First And Suffix":
                            m_LastFirstAndSuffix = p_objDataRow[col].ToString();
                            break;
                        case "Last First No Space":
                            m_LastFirstNoSpace = p_objDataRow[col].ToString();
                            break;
                        case "Last First No Space Company":
                            m_LastFirstNoSpaceCompany = p_objDataRow[col].ToString();
                            break;
                        case "Last First Space Only":
                            m_LastFirstSpaceOnly = p_objDataRow[col].ToString();
                            break;
                        case "Modification Date":
                            if ((p_objDataRow[col] != System.DBNull.Value) && (p_objDataRow[col].ToString() != ""))
                                m_LastModificationTime = DateTime.Parse(p_objDataRow[col].ToString());
                            break;
                        case "Surname":
                            m_LastName = p_objDataRow[col].ToString();
                            break;
                        case "Business Address City":
                            m_MailingAddressCity = p_objDataRow[col].ToString();
                            break;
                        case "Business Address Country":
                            m_MailingAddressCountry = p_objDataRow[col].ToString();
                            break;
                        case "Business Postal Code":
                            m_MailingAddressPostalCode = p_objDataRow[col].ToString();
                            break;
                        case "Business PO Box":
                            m_MailingAddressPostOfficeBox = p_objDataRow[col].ToString();
                            break;
                        case "Business Address State":
                            m_MailingAddressState = p_objDataRow[col].ToString();
                            break;
                        case "Business Address Street":
                            m_MailingAddressStreet = p_objDataRow[col].ToString();
                            break;
                        case "Manager Name":
                            m_ManagerName = p_objDataRow[col].ToString();
                            break;
                        case "IPM Class":
                            m_IPMClass = p_objDataRow[col].ToString();
                            break;
                        case "Middle Name":
                            m_MiddleName = p_objDataRow[col].ToString();
                            break;
                        case "Mileage":
                            m_Mileage = p_objDataRow[col].ToString();
                            break;
                        case "Mobile Phone":
                            m_MobileTelephoneNumber = p_objDataRow[col].ToString();
                            break;
                        case "Contact Conf Server Names":
                            string strConfServerNames = p_objDataRow[col].ToString();
                            if (!strConfServerNames.StartsWith("callto://"))
                                break;
                            // The full text is stored before the split, so ConfServerNames is set
                            // even when the split below finds the wrong number of parts.
                            m_ConfServerNames = strConfServerNames;
                            strConfServerNames = strConfServerNames.Substring("callto://".Length);
                            string[] strDefaultServerArray = strConfServerNames.Split('/');
                            if (strDefaultServerArray.Length != 2)
                                break;
                            m_NetMeetingServer = strDefaultServerArray[0];
                            m_NetMeetingAlias = strDefaultServerArray[1];
                            break;
                        case "Nickname":
                            m_NickName = p_objDataRow[col].ToString();
                            break;
                        case "No Aging":
                            m_NoAging = ((p_objDataRow[col].ToString() == "1"));
                            break;
                        case "Office Location":
                            m_OfficeLocation = p_objDataRow[col].ToString();
                            break;
                        case "Organizational ID":
                            m_OrganizationalIDNumber = p_objDataRow[col].ToString();
                            break;
                        case "Global Delivery Report":
                            m_OriginatorDeliveryReportRequested = ((p_objDataRow[col].ToString() == "1"));
                            break;
                        case "Other Address":
                            m_OtherAddress = p_objDataRow[col].ToString();
                            break;
                        case "Other City":
                            m_OtherAddressCity = p_objDataRow[col].ToString();
                            break;
                        case "Other Country":
                            m_OtherAddressCountry = p_objDataRow[col].ToString();
                            break;
                        case "Other Postal Code":
                            m_OtherAddressPostalCode = p_objDataRow[col].ToString();
                            break;
                        case "Other Post Office Box":
                            m_OtherAddressPostOfficeBox = p_objDataRow[col].ToString();
                            break;
                        case "Other State":
                            m_OtherAddressState = p_objDataRow[col].ToString();
                            break;
                        case "Other Street":
                            m_OtherAddressStreet = p_objDataRow[col].ToString();
                            break;

                        case "Primary Fax":
                            m_OtherFaxNumber = p_objDataRow[col].ToString();
                            break;
                        case "Other Phone":
                            m_OtherTelephoneNumber = p_objDataRow[col].ToString();
                            break;
                        case "Outllok Internal Version":
                            // This case label's spelling must match the row's column name exactly
                            // for the value to be read.
                            m_OutlookInternalVersion = int.Parse(p_objDataRow[col].ToString());
                            break;
                        case "Outlook Version":
                            m_OutlookVersion = p_objDataRow[col].ToString();
                            break;
                        case "Pager Phone":
                            m_PagerNumber = p_objDataRow[col].ToString();
                            break;
                        case "Personal Home Page":
                            m_PersonalHomePage = p_objDataRow[col].ToString();
                            break;
                        case "Primary Telephone":
                            m_PrimaryTelephoneNumber = p_objDataRow[col].ToString();
                            break;
                        case "Profession":
                            m_Profession = p_objDataRow[col].ToString();
                            break;
                        case "Radio Phone":
                            m_RadioTelephoneNumber = p_objDataRow[col].ToString();
                            break;
                        case "Read Receipt":
                            m_ReadReceiptRequested = ((p_objDataRow[col].ToString() == "1"));
                            break;
                        case "Date":
                            if ((p_objDataRow[col] != System.DBNull.Value) && (p_objDataRow[col].ToString() != ""))
                                m_ReceivedTime = DateTime.Parse(p_objDataRow[col].ToString());
                            break;
                        case "Reassignment Prohibited":
                            m_RecipientReassignmentProhibited = ((p_objDataRow[col].ToString() == "1"));
                            break;
                        case "Preferred By Name":
                            m_ReferredBy = p_objDataRow[col].ToString();
                            break;
                        case "Reminder Alarm":
                            m_ReminderSet = ((p_objDataRow[col].ToString() == "1"));
                            break;
                        case "Reminder Time":
                            if ((p_objDataRow[col] != System.DBNull.Value) && (p_objDataRow[col].ToString() != ""))
                                m_ReminderTime = DateTime.Parse(p_objDataRow[col].ToString());
                            break;
                        case "RTF Compressed Body":
                            string strRtfBody;
                            // The cell is cast to a byte array and passed to LzfuDecoderVersion2.
                            // Its out string is stored as RTFBody; a non-byte-array cell throws on
                            // the cast, and RTFBody stays null.
                            LzfuDecoderVersion2((byte[])p_objDataRow[col], out strRtfBody);
                            m_RTFBody = strRtfBody;
                            break;
                        case "Selected Mailing Address":
                            // Only 0 to 3 are stored. For example, 2 is kept, while 5 or -1 leaves
                            // the field at 0; text that is not a number throws before this check.
                            int mailAdd = int.Parse(p_objDataRow[col].ToString());
                            if ((mailAdd >= 0) && (mailAdd <= 3))
                                m_SelectedMailingAddress = mailAdd;
                            break;
                        case "Second Sender Address":
                            m_SenderEmailAddress = p_objDataRow[col].ToString();
                            break;
                        case "Second Sender Access Method":
                            m_SenderEmailType = p_objDataRow[col].ToString();
                            break;
                        case "Second Sender Structure":
                            // BitConverter.ToString writes the bytes as uppercase hex pairs joined
                            // by dashes, and Replace removes the dashes. Bytes 01 AB become
                            // "01-AB" and then "01AB".
                            m_SenderEntryID = ((byte[])p_objDataRow[col]) != null ? BitConverter.ToString((byte[])p_objDataRow[col]).Replace("-", "") : "";
                            break;
                        case "Second Sender Structure Name":
                            m_SenderName = p_objDataRow[col].ToString();
                            break;
                        case "Sensitivity":
                            int iSensitivity = int.Parse(p_objDataRow[col].ToString());
                            m_Sensitivity = iSensitivity;
                            break;
                        case "Submit date":
                            if ((p_objDataRow[col] != System.DBNull.Value) && (p_objDataRow[col].ToString() != ""))
                                m_SentOn = DateTime.Parse(p_objDataRow[col].ToString());
                            break;
                        case "Sender Address":
                            m_SentOnBehalfOfEmailAddress = p_objDataRow[col].ToString();
                            break;
                        case "Sender Access Method":
                            m_SentOnBehalfOfEmailType = p_objDataRow[col].ToString();
                            break;
                        case "Sender Structure":
                            // Converted the same way as the Second Sender Structure cell.
                            m_SentOnBehalfOfEntryID = ((byte[])p_objDataRow[col]) != null ? BitConverter.ToString((byte[])p_objDataRow[col]).Replace("-", "") : "";
                            break;
                        case "Sender Structure Name":
                            m_SentOnBehalfOfName = p_objDataRow[col].ToString();
                            break;
                        case "Message Size":
                            m_Size = int.Parse(p_objDataRow[col].ToString());
                            break;
                        case "Spouse Name":
                            m_Spouse = p_objDataRow[col].ToString();
                            break;
                        case "Email Subject":
                            m_Subject = p_objDataRow[col].ToString();
                            break;
                        case "Suffix":
                            m_Suffix = p_objDataRow[col].ToString();
                            break;
                        case "Telex Number":
                            m_TelexNumber = p_objDataRow[col].ToString();
                            break;
                        case "Title":
                            m_Title = p_objDataRow[col].ToString();
                            break;
                        case "Sent To Address":
                            m_To = p_objDataRow[col].ToString();
                            break;
                        case "TTY/TDD Phone":
                            m_TTYTDDTelephoneNumber = p_objDataRow[col].ToString();
                            break;
                        case "User Field 1":
                            m_User1 = p_objDataRow[col].ToString();
                            break;
                        case "User Field 2":
                            m_User2 = p_objDataRow[col].ToString();
                            break;
                        case "User Field 3":
                            m_User3 = p_objDataRow[col].ToString();
                            break;
                        case "User Field 4":
                            m_User4 = p_objDataRow[col].ToString();
                            break;
                        case "User Certificate":
                            m_UserCertificate = p_objDataRow[col].ToString();
                            break;
                        case "Contact User Defined Property":
                            // A fresh list replaces any earlier one before parsing begins. A
                            // failure part way through therefore leaves a list holding only the
                            // entries added so far.
                            m_UserProperties = new ArrayList();
                            byte[] buffer = (byte[])p_objDataRow[col];
                            // UDefProp is a struct, so each Add stores its own copy of the entry.
                            UDefProp propName = new UDefProp();
                            ArrayList propArray = m_UserProperties;
                            MemoryStream MS = new MemoryStream(buffer);
                            BinaryReader BR = new BinaryReader(MS);
                            int numProperties = 0;
                            int nameLength = 0;
                            // BinaryReader reads in little-endian order. Two bytes are skipped,
                            // then a 32-bit count gives the number of entries to read.
                            MS.Position += 2;
                            numProperties = BR.ReadInt32();
                            for (int i = 0; i < numProperties; i++)
                            {
                                // Each entry begins with ten skipped bytes and a 16-bit length.
                                // Masking with 255 keeps only the low byte, so a length field of
                                // 0x0105 reads as 5.
                                MS.Position += 10;
                                nameLength = BR.ReadInt16() & 255;
                                // The name is read as nameLength UTF-16 characters of two bytes
                                // each; for nameLength 4 that is eight bytes.
                                propName.name = Encoding.Unicode.GetString(BR.ReadBytes(nameLength * 2));
                                // The blob supplies only the name. The value comes from the same
                                // row's cell in a column of that name; entries whose column is
                                // missing or DBNull are left out, while an empty string is kept.
                                if (p_objDataRow.Table.Columns.Contains(propName.name))
                                {
                                    if (p_objDataRow[propName.name] != System.DBNull.Value)
                                    {
                                        propName.value = p_objDataRow[propName.name].ToString();
                                        propArray.Add(propName);
                                    }
                                }
                                // The reader then skips 18 bytes plus three per name character,
                                // which is 30 bytes when nameLength is 4, to reach the next entry.
                                // A later ReadInt16 past the end of the buffer throws, and the
                                // catch keeps the entries already added.
                                MS.Position += 18 + nameLength * 3;
                            }
                            break;
                        case "Webpage":
                            m_WebPage = p_objDataRow[col].ToString();
                            break;
                        case "Yomi Company Name":
                            m_YomiCompanyName = p_objDataRow[col].ToString();
                            break;
                        case "Yomi First Name":
                            m_YomiFirstName = p_objDataRow[col].ToString();
                            break;
                        case "Yomi Last Name":
                            m_YomiLastName = p_objDataRow[col].ToString();
                            break;


                        case "Reply Requested":
                            m_ReplyRequested = ((p_objDataRow[col].ToString() == "1"));
                            break;

                        case "Response Requested":
                            m_ResponseRequested = ((p_objDataRow[col].ToString() == "1"));
                            break;

                        case "Reminder Minutes Before Appointment Start":
                            // The cell is cast to string and then parsed, so a non-string cell
                            // throws into the catch and the value stays 0.
                            m_ReminderMinutesBeforeStart = Int64.Parse(((string)p_objDataRow[col]));
                            break;

                        case "Task Mode":
                            // Same cast-then-parse path as the reminder minutes above, with the
                            // same zero left on failure.
                            m_TaskMode = Int64.Parse(((string)p_objDataRow[col]));
                            break;

                        // Additional properties - as found in Outlook'2003 MAPI Properties documentation
                        case "Fax2 Email Address":
                            m_Fax2EmailAddress = (String)p_objDataRow[col];
                            break;

                        case "Fax3 Email Address":
                            m_Fax3EmailAddress = (String)p_objDataRow[col];
                            break;

                        case "Fax1 Email Address":
                            m_Fax1EmailAddress = (String)p_objDataRow[col];
                            break;

                        case "Fax2 Addr Type":
                            m_Fax2AddrType = (String)p_objDataRow[col];
                            break;

                        case "Fax3 Addr Type":
                            m_Fax3AddrType = (String)p_objDataRow[col];
                            break;

                        case "Fax1 Addr Type":
                            m_Fax1AddrType = (String)p_objDataRow[col];
                            break;

                        case "Fax2 Original Display Name":
                            m_Fax2OriginalDisplayName = (String)p_objDataRow[col];
                            break;

                        case "Fax3 Original Display Name":
                            m_Fax3OriginalDisplayName = (String)p_objDataRow[col];
                            break;

                        case "Fax1 Original Display Name":
                            m_Fax1OriginalDisplayName = (String)p_objDataRow[col];
                            break;

                        case "Contact Referred By":
                            m_ReferredBy2 = (String)p_objDataRow[col];
                            break;

                        case "Work Address Country Code":
                            m_WorkAddressCountryCode = (String)p_objDataRow[col];
                            break;

                        case "Home Address Country Code":
                            m_HomeAddressCountryCode = (String)p_objDataRow[col];
                            break;

                        case "Other Address Country Code":
                            m_OtherAddressCountryCode = (String)p_objDataRow[col];
                            break;

                        case "Address Country Code":
                            m_AddressCountryCode = (String)p_objDataRow[col];
                            break;

                        case "Location":
                            m_Location = (String)p_objDataRow[col];
                            break;

                        case "Contact CharSet":
                            m_ContactCharSet = Int64.Parse(((String)p_objDataRow[col]));
                            break;

                        case "Contact Conf Def Server Index":
                            m_ConfDefServerIndex = Int64.Parse(((String)p_objDataRow[col]));
                            break;
                    } // switch
                }
                catch (System.Exception)
                {
                }
            } //foreach
            // Execution reaches this return whenever the row is not null, whether or not some
            // columns failed.
            return true;
        }
        #endregion
    }
}

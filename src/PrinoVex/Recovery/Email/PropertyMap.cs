/*
 * Builds one lookup from MAPI property keys to message-row column names out of a flat table of
 * "key=name" strings, and resolves named properties by property set and LID or string name. The
 * static constructor splits each entry at its first '='. A key of exactly four characters is
 * parsed as a hex property id into Tags; any longer key goes unchanged into the named map. Every
 * name is also appended to Columns in table order. ForName turns a set GUID into its letter,
 * builds a key in the same form the table uses, and looks it up there.
 */
using System;
using System.Collections.Generic;

namespace PrinoVex.Recovery.Email
{
    /// <summary>
    /// The one map from MAPI property to the column name of a message row ([MS-OXPROPS]). A key is
    /// a property id in hex ("0037"), or a named property: a set letter and a LID in hex
    /// ("A8083"), or a set letter, ':' and a name ("S:Keywords"). Sets: A = PSETID_Address,
    /// C = PSETID_Common, P = PSETID_Appointment, S = PS_PUBLIC_STRINGS.
    /// </summary>
    internal static class PropertyMap
    {
        /// <summary>
        /// A key's length decides its kind: exactly four characters before '=' means a plain id,
        /// while named keys are longer ("A8083" has five, "S:Keywords" ten). If a key were
        /// repeated, its dictionary would keep the later name, but Columns would hold both names.
        /// </summary>
        private static readonly string[] m_arrEntries =
        {
            "0002=PrAlternate Recipient Allowed", "001A=IPM Class", "0023=Global Delivery Report", "0029=Read Receipt",
            "002B=Reassignment Prohibited", "0036=Sensitivity", "0037=Email Subject", "0039=Submit date",
            "0041=Sender Structure", "0042=Sender Structure Name", "0063=Response Requested", "0064=Sender Access Method",
            "0065=Sender Address", "0070=Conversation Topic", "0071=Conversation Index", "0C17=Reply Requested",
            "0C19=Second Sender Structure", "0C1A=Second Sender Structure Name", "0C1E=Second Sender Access Method",
            "0C1F=Second Sender Address", "0E02=BCC Addresses", "0E03=CC Addresses", "0E04=Sent To Address",
            "0E06=Date", "0E07=Flags", "0E08=Message Size", "1000=Plain Text Email Body", "1009=RTF Compressed Body",
            "1013=HTML Email Body", "1095=PR_FLAG_ICON", "3001=Full Name", "3007=Creation Date", "3008=Modification Date",
            "3FDE=Internet Code Page", "5909=Body Format", "3A00=Contact Account Name", "3A02=Callback Telephone",
            "3A05=Suffix", "3A06=First Name", "3A07=Government ID Number", "3A08=Business Telephone",
            "3A09=Home Telephone", "3A0A=Initials", "3A0C=Language", "3A10=Organizational ID", "3A11=Surname",
            "3A16=Company Name", "3A17=Job Title", "3A18=Department", "3A19=Office Location", "3A1A=Primary Telephone",
            "3A1B=Business Phone2", "3A1C=Mobile Phone", "3A1D=Radio Phone", "3A1E=Car Phone", "3A1F=Other Phone",
            "3A21=Pager Phone", "3A22=User Certificate", "3A23=Primary Fax", "3A24=Business Fax", "3A25=Home Fax",
            "3A26=Business Address Country", "3A27=Business Address City", "3A28=Business Address State",
            "3A29=Business Address Street", "3A2A=Business Postal Code", "3A2B=Business PO Box", "3A2C=Telex Number",
            "3A2D=ISDN Number", "3A2E=Assistant Phone", "3A2F=Home Phone2", "3A30=Assistant Name", "3A41=Anniversary",
            "3A42=Birthday", "3A43=Hobbies", "3A44=Middle Name", "3A45=Title", "3A46=Profession",
            "3A47=Preferred By Name", "3A48=Spouse Name", "3A49=Computer Network Name", "3A4A=Customer ID",
            "3A4B=TTY/TDD Phone", "3A4C=Ftp Site", "3A4E=Manager Name", "3A4F=Nickname", "3A50=Personal Home Page",
            "3A51=Business Home Page", "3A57=Company Main Phone", "3A58=childrens Names", "3A59=Home City",
            "3A5A=Home Country", "3A5B=Home Postal Code", "3A5C=Home State", "3A5D=Home Street",
            "3A5E=Home Post Office Box", "3A5F=Other City", "3A60=Other Country", "3A61=Other Postal Code",
            "3A62=Other State", "3A63=Other Street", "3A64=Other Post Office Box",
            "A8006=Contact File UnderId", "A8007=ContactItemData", "A8015=Has Picture", "A801A=Home Address",
            "A801B=Business Address", "A801C=Other Address", "A8022=Selected Mailing Address", "A8023=Contact CharSet",
            "A8025=Contact Is Journal", "A802B=Webpage", "A802C=Yomi First Name", "A802D=Yomi Last Name",
            "A802E=Yomi Company Name", "A8045=Work Street", "A8046=Work City", "A8047=Work State",
            "A8048=Work Postal Code", "A8049=Work Country", "A804A=Work Post Office Box", "A804F=User Field 1",
            "A8050=User Field 2", "A8051=User Field 3", "A8052=User Field 4", "A8062=IM Address",
            "A8080=Email 1 Display Name", "A8082=Email Address 1 Transport", "A8083=Email Address 1 Address",
            "A8090=Email 2 Display Name", "A8092=Email Address 2 Transport", "A8093=Email Address 2 Address",
            "A80A0=Email 3 Display Name", "A80A2=Email Address 3 Transport", "A80A3=Email Address 3 Address",
            "A80B2=Fax1 Addr Type", "A80B3=Fax1 Email Address", "A80B4=Fax1 Original Display Name",
            "A80C2=Fax2 Addr Type", "A80C3=Fax2 Email Address", "A80C4=Fax2 Original Display Name",
            "A80D2=Fax3 Addr Type", "A80D3=Fax3 Email Address", "A80D4=Fax3 Original Display Name",
            "A80D8=Internet Free", "A80DA=Home Address Country Code", "A80DB=Work Address Country Code",
            "A80DC=Other Address Country Code", "A80DD=Address Country Code",
            "C8501=Reminder Minutes Before Appointment Start", "C8502=Reminder Time", "C8503=Reminder Alarm",
            "C8505=Appointment Reminder Time", "C850E=No Aging", "C8514=Hide Attachments", "C8518=Task Mode",
            "C8530=FollowUp", "C8534=Mileage", "C8535=Billing Information", "C8539=Task Companies", "C853A=Contacts",
            "C8540=Contact User Defined Property", "C8552=Outllok Internal Version", "C8554=Outlook Version",
            "P8208=Location", "S:Keywords=Keywords"
        };

        /// <summary>The property sets of the named entries, by their letter.</summary>
        private static readonly Dictionary<Guid, string> m_SetLetters = new Dictionary<Guid, string>
        {
            { new Guid("00062004-0000-0000-C000-000000000046"), "A" },
            { new Guid("00062008-0000-0000-C000-000000000046"), "C" },
            { new Guid("00062002-0000-0000-C000-000000000046"), "P" },
            { new Guid("00020329-0000-0000-C000-000000000046"), "S" }
        };

        /// <summary>Column names in map order.</summary>
        internal static readonly List<string> Columns = new List<string>();
        /// <summary>Column names of the properties below 0x8000, by property id.</summary>
        internal static readonly Dictionary<ushort, string> Tags = new Dictionary<ushort, string>();
        /// <summary>Column names of the named properties, by key.</summary>
        private static readonly Dictionary<string, string> m_Named = new Dictionary<string, string>();

        /// <summary>
        /// Runs once before any member of the class is first used, so Tags, Columns and the named
        /// map are already filled when ForName or a caller reads them.
        /// </summary>
        static PropertyMap()
        {
            // Entries are handled in array order, and that order is the order Columns ends up in.
            foreach (string strEntry in m_arrEntries)
            {
                // The first '=' splits key from name; for "0037=Email Subject" this gives i = 4.
                int i = strEntry.IndexOf('=');
                // The name is everything after the first '=', so the split does not cut names that
                // contain spaces or slashes, such as "TTY/TDD Phone".
                string strName = strEntry.Substring(i + 1);
                // Only a four-character key is parsed as hex: "3A0A" becomes 0x3A0A = 14858. Named
                // keys such as "A8083" (i = 5) stay strings.
                if (i == 4)
                    Tags[Convert.ToUInt16(strEntry.Substring(0, 4), 16)] = strName;
                else
                    m_Named[strEntry.Substring(0, i)] = strName;
                // Named-property names are added to Columns as well, so Columns lists every column
                // in the table, not only those in Tags.
                Columns.Add(strName);
            }
        }

        /// <summary>The column of a named property (LID, or name where p_strName is set), or null.</summary>
        internal static string ForName(Guid p_objSet, uint p_uLid, string p_strName)
        {
            // strLetter receives the set's letter, and strName receives the column found for the
            // key.
            string strLetter, strName;
            // A GUID outside the four known sets cannot match any named key, so the method returns
            // null without building a key.
            if (!m_SetLetters.TryGetValue(p_objSet, out strLetter))
                return null;
            // With a string name the key is letter, ':' and name (set S, "Keywords" gives
            // "S:Keywords"); otherwise it is the LID in uppercase hex padded to four digits (set
            // A, LID 0x8083 gives "A8083"). Uppercase output matches table keys such as "A80A0",
            // and a LID above 0xFFFF gives five or more digits, which no entry has.
            string strKey = strLetter + (p_strName != null ? ":" + p_strName : p_uLid.ToString("X4"));
            // The lookup uses the default string comparer, which is case-sensitive, so
            // "S:keywords" finds nothing and the method returns null.
            return m_Named.TryGetValue(strKey, out strName) ? strName : null;
        }
    }
}

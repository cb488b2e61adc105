/*
 * Fills a caller-supplied string array with contact field names, each at a fixed index. InitVar
 * blanks every slot and then assigns the names by literal index in groups: identity, business
 * address, phones and faxes, emails and web, personal and home details, children, add and update
 * stamps, user text, numbers, dates, flags, then three trailing names. FrmSync calls it once in
 * its constructor.
 */
namespace ContactListMaker
{
    public class InitVarClass
    {
        /// <summary>
        /// pFld must not be null and needs at least 159 elements; a shorter array throws
        /// IndexOutOfRangeException partway through, after the blanking loop and the earlier names
        /// are already written.
        /// </summary>
        public void InitVar(string[] pFld)
        {
            // Blanking first leaves unused slots as empty strings rather than null, and it clears
            // names from any earlier use of the array.
            for (int x = 0; x < pFld.Length; x++)
            {
                pFld[x] = "";
            }

            // Names are assigned by literal index, so inserting one means renumbering every later
            // line, and a skipped index stays empty.
            pFld[0] = "ID";
            pFld[1] = "Name";
            pFld[2] = "CompanyName";
            pFld[3] = "Prefix";
            pFld[4] = "JobTitle";
            pFld[5] = "Informal";
            pFld[6] = "Department";
            pFld[7] = "ManagerName";
            pFld[8] = "AssistantName";
            pFld[9] = "AssignTo";
            pFld[10] = "Type";
            pFld[11] = "Category";
            pFld[12] = "Source";
            pFld[13] = "SalesArea";
            pFld[14] = "LastName";
            pFld[15] = "FirstName";
            pFld[16] = "OfficeLocation";
            pFld[17] = "Suffix";
            pFld[18] = "BusinessAddress1";
            pFld[19] = "BusinessAddress2";
            pFld[20] = "BusinessAddress3";
            pFld[21] = "BusinessAddress4";
            pFld[22] = "BusinessAddress5";
            pFld[23] = "BusinessCity";
            pFld[24] = "BusinessState";
            pFld[25] = "BusinessPostCode";
            pFld[26] = "BusinessCountry";
            // Phones come in pairs: PhoneN sits at 27 + 2(N-1) with its extension right after it,
            // e.g. Phone3 at 31 and Phone3Ext at 32, through Phone8Ext at 42.
            pFld[27] = "Phone1";
            pFld[28] = "Phone1Ext";
            pFld[29] = "Phone2";
            pFld[30] = "Phone2Ext";
            pFld[31] = "Phone3";
            pFld[32] = "Phone3Ext";
            pFld[33] = "Phone4";
            pFld[34] = "Phone4Ext";
            pFld[35] = "Phone5";
            pFld[36] = "Phone5Ext";
            pFld[37] = "Phone6";
            pFld[38] = "Phone6Ext";
            pFld[39] = "Phone7";
            pFld[40] = "Phone7Ext";
            pFld[41] = "Phone8";
            pFld[42] = "Phone8Ext";
            // Fax1 and Fax2 take 43 and 44, then Email1 to Email5 take 45 to 49.
            pFld[43] = "Fax1";
            pFld[44] = "Fax2";
            pFld[45] = "Email1";
            pFld[46] = "Email2";
            pFld[47] = "Email3";
            pFld[48] = "Email4";
            pFld[49] = "Email5";
            pFld[50] = "BusinessWeb";
            pFld[51] = "PersonalWeb";
            pFld[52] = "Gender";
            pFld[53] = "MaritalStatus";
            pFld[54] = "Birthday";
            pFld[55] = "Anniversary";
            pFld[56] = "SpouseName";
            // There are three home address lines against five business ones, and HomePostCode at
            // 61 comes before HomeState at 62, the reverse of the business order at 24 and 25.
            pFld[57] = "HomeAddress1";
            pFld[58] = "HomeAddress2";
            pFld[59] = "HomeAddress3";
            pFld[60] = "HomeCity";
            pFld[61] = "HomePostCode";
            pFld[62] = "HomeState";
            pFld[63] = "HomeCountry";
            pFld[64] = "Children1";
            pFld[65] = "Children2";
            pFld[66] = "Children3";
            pFld[67] = "Children4";
            pFld[68] = "Children5";
            pFld[69] = "Children6";
            // Date, time and user for adding and updating take 70 to 75.
            pFld[70] = "DateAdded";
            pFld[71] = "DateUpdated";
            pFld[72] = "TimeAdded";
            pFld[73] = "TimeUpdated";
            pFld[74] = "AddedBy";
            pFld[75] = "UpdatedBy";
            pFld[76] = "Notes";
            pFld[77] = "Picture";
            // UserNN sits at 77 + NN, so User01 is at 78 and User40 is at 117.
            pFld[78] = "User01";
            pFld[79] = "User02";
            pFld[80] = "User03";
            pFld[81] = "User04";
            pFld[82] = "User05";
            pFld[83] = "User06";
            pFld[84] = "User07";
            pFld[85] = "User08";
            pFld[86] = "User09";
            pFld[87] = "User10";
            pFld[88] = "User11";
            pFld[89] = "User12";
            pFld[90] = "User13";
            pFld[91] = "User14";
            pFld[92] = "User15";
            pFld[93] = "User16";
            pFld[94] = "User17";
            pFld[95] = "User18";
            pFld[96] = "User19";
            pFld[97] = "User20";
            pFld[98] = "User21";
            pFld[99] = "User22";
            pFld[100] = "User23";
            pFld[101] = "User24";
            pFld[102] = "User25";
            pFld[103] = "User26";
            pFld[104] = "User27";
            pFld[105] = "User28";
            pFld[106] = "User29";
            pFld[107] = "User30";
            pFld[108] = "User31";
            pFld[109] = "User32";
            pFld[110] = "User33";
            pFld[111] = "User34";
            pFld[112] = "User35";
            pFld[113] = "User36";
            pFld[114] = "User37";
            pFld[115] = "User38";
            pFld[116] = "User39";
            pFld[117] = "User40";

            // Number01 to Number10 take 118 to 127, and Date01 to Date05 take 128 to 132.
            pFld[118] = "Number01";
            pFld[119] = "Number02";
            pFld[120] = "Number03";
            pFld[121] = "Number04";
            pFld[122] = "Number05";
            pFld[123] = "Number06";
            pFld[124] = "Number07";
            pFld[125] = "Number08";
            pFld[126] = "Number09";
            pFld[127] = "Number10";
            pFld[128] = "Date01";
            pFld[129] = "Date02";
            pFld[130] = "Date03";
            pFld[131] = "Date04";
            pFld[132] = "Date05";
            // FlagNN sits at 132 + NN, from Flag01 at 133 to Flag20 at 152.
            pFld[133] = "Flag01";
            pFld[134] = "Flag02";
            pFld[135] = "Flag03";
            pFld[136] = "Flag04";
            pFld[137] = "Flag05";
            pFld[138] = "Flag06";
            pFld[139] = "Flag07";
            pFld[140] = "Flag08";
            pFld[141] = "Flag09";
            pFld[142] = "Flag10";
            pFld[143] = "Flag11";
            pFld[144] = "Flag12";
            pFld[145] = "Flag13";
            pFld[146] = "Flag14";
            pFld[147] = "Flag15";
            pFld[148] = "Flag16";
            pFld[149] = "Flag17";
            pFld[150] = "Flag18";
            pFld[151] = "Flag19";
            pFld[152] = "Flag20";
            pFld[153] = "CategoryCode";
            pFld[154] = "SourceCode";
            pFld[155] = "TypeCode";
            // Com_oid at 158 is the last name written, making 159 in all; with FrmSync's 200-slot
            // array this leaves 41 slots blank.
            pFld[156] = "Oid";
            pFld[157] = "Tran_no";
            pFld[158] = "Com_oid";
        }
    }
}

/*
 * Shared constants: a field-array size of 200 and two strings passed to imports.
 */
namespace ContactListMaker
{
    class ConstGrp
    {
        public const int CONTLISTMAXFIELD = 200;

        public static readonly string VersionNo = "1.07";
        public static readonly string AppsType = "100";

    }
}

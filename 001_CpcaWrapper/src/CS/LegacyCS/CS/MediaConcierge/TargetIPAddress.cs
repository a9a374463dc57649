/*
 * Holds an IP address together with a comment string and an integer default flag. The constructor
 * stores all three as given, and each property reads or replaces one of them without checks.
 */
using System.Net;

namespace MediaConcierge
{
    public class TargetIPAddress
    {
        // データメンバ
        private IPAddress targetIPAddressValue;
        private string targetIPAddressComment;
        /// <summary>
        /// Kept as an int rather than a bool; nothing here limits it to particular values.
        /// </summary>
        private int targetDefaultIPaddressFlg;


        //コンストラクタ
        public TargetIPAddress(IPAddress ipaddress, string comment, int defaultipaddress)
        {
            targetIPAddressValue = ipaddress;
            targetIPAddressComment = comment;
            targetDefaultIPaddressFlg = defaultipaddress;
        }


        public IPAddress TargetIPAddressValue
        {
            get { return targetIPAddressValue; }
            set { targetIPAddressValue = value; }
        }

        public string TargetIPAddressComment
        {
            get { return targetIPAddressComment; }
            set { targetIPAddressComment = value; }
        }

        public int TargetDefaultIPaddressFlg
        {
            get { return targetDefaultIPaddressFlg; }
            set { targetDefaultIPaddressFlg = value; }
        }

    }
}

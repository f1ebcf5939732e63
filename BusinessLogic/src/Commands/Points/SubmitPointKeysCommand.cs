/*
 * Sends a keys password to a single point as a submit-keys terminal command. The command carries
 * the password's MD5 as 32 uppercase hex digits. Only the first point of an assigned list is kept,
 * and its name, address and dealer name are copied. The hash is computed from KeysPassword on
 * first read and then cached. Only the hash, not the password, goes into the transfer object and
 * the command data.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Domain;
using System.Security.Cryptography;
using NHibernate;

namespace BusinessLogic.Commands.Points
{
    public class SubmitPointKeysCommand : SimplePointCommand
    {
        private string md5KeysPassword = null;

        public string DealerName { get; set; }
        public string PointName { get; set; }
        public string PointAddress { get; set; }


        private string keysPassword;
        public string KeysPassword
        {
            get { return keysPassword; }
            set
            {
                keysPassword = value;
            }
        }

        public override List<PaymentPoint> Points
        {
            get
            {
                return base.Points;
            }
            set
            {
                // An empty list throws here when value[0] is read.
                base.points = new List<PaymentPoint>();
                base.Points.Add(value[0]);
                this.GetPointData();
            }
        }

        #region SimplePointCommand members

        protected override void GetPointData()
        {
            base.GetPointData();
            this.PointName = points[0].Name;
            this.PointAddress = points[0].Address;
            this.DealerName = points[0].Dealer.Name;
        }

        protected override void FillDataTransferFields(TransferObject transfer)
        {
            base.FillDataTransferFields(transfer);
            transfer.Add("MD5KeysPassword", this.MD5KeysPassword);
        }

        #endregion

        public string MD5KeysPassword
        {
            get 
            {
                // Once the hash is cached, changing KeysPassword has no effect unless
                // MD5KeysPassword is reset.
                if(md5KeysPassword == null)
                    md5KeysPassword = GetMD5(KeysPassword);
                return md5KeysPassword;
            }
            set { md5KeysPassword = value; }
        }

        protected override void FillCommandData(ISession session, TerminalCommand command) {
            base.FillCommandData(session, command);
            command.Data = this.MD5KeysPassword;
            command.CreationDateTime = DateTime.Now;
        }

        public override int TerminalCommandType() {
            return TerminalCommand.SubmitKeysType;
        }

        public static string GetMD5(string s) {
            // Padding to two characters keeps both halves below non-empty. A null password throws
            // here.
            while (s.Length < 2)
                s += " ";
            byte[] b = Encoding.GetEncoding(1251).GetBytes(s);
            // The Windows-1251 bytes are hashed in two blocks split at the middle, which gives the
            // same MD5 as hashing them in one call. For "ab" the split is one byte and one byte.
            int pos = b.Length / 2;
            MD5CryptoServiceProvider mds = new MD5CryptoServiceProvider();
            mds.TransformBlock(b, 0, pos, b, 0);
            mds.TransformFinalBlock(b, pos, b.Length - pos);
            String str = "";
            foreach (byte ba in mds.Hash)
            {
                str += ba.ToString("X2");
            }
            return str;
        }
    }
}

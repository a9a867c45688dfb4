using System.Runtime.Serialization;

namespace Norvirex.Common.DeviceControl
{
    [DataContract]
    public class BrMIB
    {
        private int _length = 0;
        private byte[] _mib = null;
        private string _original = null;

        [DataMember]
        public int Length 
        {
            get { return _length; }
            set { _length = value; }
        }
        [DataMember]
        public byte[] Octets 
        {
            get { return _mib; }
            set { _mib = value; }
        }
        [DataMember]
        public string Original 
        {
            get { return _original; }
            set { _original = value; }
        }

        public BrMIB()
        {
        }

        /// <summary>
        /// An arc above 0x7F takes two bytes, the first with its high bit set. For 200 it writes
        /// 0x81 (0x80 + 200/128) and then 72 (200 - 128), and totalLength grows by one to count the
        /// extra byte.
        /// </summary>
        public BrMIB(string mibstring)
        {
            _original = mibstring;
            string[] arr = mibstring.Split('.');
            
            byte[] byte_arr = new byte[1024];            
            
            int totalLength = arr.Length;
            int currentIndex = 0;  

            for (int i = 0; i < arr.Length; i++)
            {
                int buf = System.Convert.ToInt16(arr[i]);
                if (buf > 0x7F)
                {
                    byte_arr[currentIndex] = System.Convert.ToByte(0x80 + buf / 0x80);
                    byte_arr[currentIndex + 1] = System.Convert.ToByte(buf - buf/0x80*0x80);
                    currentIndex = currentIndex + 2;
                    totalLength++;
                }
                else
                {
                    byte_arr[currentIndex] = System.Convert.ToByte(buf);
                    currentIndex = currentIndex + 1;
                }
            }

            // The first two arcs share one byte, so the array is one shorter than the byte count.
            // For example, "1.3.6.1.2.1.1.1.0" gives nine bytes, an eight-byte _mib, and 1*40 + 3
            // = 43 as its first byte; the later bytes shift down one slot.
            _mib = new byte[totalLength - 1];
            
            _mib[0] = (byte)(byte_arr[0] * 40 + byte_arr[1]);
            for (int i = 2; i < totalLength; i++)
            {
                _mib[i - 1] = (byte_arr[i]);    
            }
            _length = _mib.Length;
        }

        /// <summary>
        /// Reverses the constructor. The first byte splits into byte/40 and byte%40 (43 gives
        /// "1.3"). A byte above 0x7F is held as (byte - 0x80) * 128 and added to the next byte
        /// (0x81, 0x48 gives 128 + 72 = 200). The trailing dot is cut at the end, and null or empty
        /// input returns "".
        /// </summary>
        public static string ConvertToString(byte[] data)
        {
            string strMib = "";

            if (data != null && data.Length > 0)
            {
                byte first = (byte)(data[0] / 40);
                strMib += first + ".";

                first = (byte)(data[0] % 40);
                strMib += first + ".";

                int bitField = 0;               
                for (int i = 1; i < data.Length; ++i)
                {
                    first = data[i];
                    if (bitField > 0)
                    {
                        bitField += first;

                        strMib = strMib + bitField + ".";

                        bitField = 0;                        
                    }
                    else if (first > 0x7f)
                    {
                        bitField = (first - 0x80) * 128;
                    }
                    else
                    {
                        strMib = strMib + first + ".";
                    }
                }

                strMib = strMib.Substring(0, strMib.Length - 1);
            }

            return strMib;
        }


        /// <summary>
        /// Routes the bytes through the dotted string so Original is filled, just as for a MIB
        /// built from text.
        /// </summary>
        public static BrMIB ConvertFromByteArray(byte[] data)
        {
            return new BrMIB(BrMIB.ConvertToString(data));
        }

        #region Funcion_For_Dictionary

        MIBComparer _comparer = new MIBComparer();

        /// <summary>
        /// DataContract deserialization skips field initializers, so the comparer is created here;
        /// otherwise GetHashCode and Equals would use a null field.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            _comparer = new MIBComparer();
        }

        public override int GetHashCode()
        {
            return _comparer.GetHashCode(this);
        }

        public override bool Equals(object obj)
        {
            try
            {
                if (object.ReferenceEquals(obj, this))
                    return true;
                if (((object)obj == null) || ((object)this == null))
                    return false;
                if (!(obj is BrMIB))
                    return false;

                return _comparer.Equals(this, obj as BrMIB);
            }
            catch (System.Exception)
            {                
            }
            return false;
        }

        #endregion Funcion_For_Dictionary
    }

    /// <summary>
    /// Two MIBs are equal when both Length and Original match. The hash comes from Original alone,
    /// so equal instances hash alike.
    /// </summary>
    public class MIBComparer : System.Collections.Generic.IEqualityComparer<BrMIB>
    {
        public int GetHashCode(BrMIB mib)
        {
            return mib.Original.GetHashCode();
        }

        public bool Equals(BrMIB m1, BrMIB m2)
        {
            if (m1.Length != m2.Length)
                return false;

            if (m1.Original != m2.Original)
                return false;
        
            return true;
        }
    }
}

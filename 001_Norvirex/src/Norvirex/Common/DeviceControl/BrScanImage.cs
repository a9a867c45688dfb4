/*
 * Holds one scanned page's raw data and geometry and moves it through a file. Serialize writes it
 * with BinaryFormatter to a new, randomly named file in the temp directory and returns the path.
 * Deserialize reads such a file back through a binder that limits which types may appear.
 */
using Norvirex.Common.Device;
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Runtime.InteropServices;

namespace Norvirex.Common.DeviceControl {
	[Serializable()]
	public class BrScanImage : IDisposable {
		public byte[] Data;
		public int Width;
		public int Height;
		public int Stride;
		public int LineCount;
		public BrScanCommandParameters.BrScanImageDataFormat Format;
		[Serializable()]
		public class ImageCornerInfo
		{
			public int LeftTopX;
			public int LeftTopY;
			public int LeftBottomX;
			public int LeftBottomY;
			public int RightTopX;
			public int RightTopY;
			public int RightBottomX;
			public int RightBottomY;
		};
		public ImageCornerInfo CornerInfo;
        public int PageIndex;
        public bool ReverseOrder;
        public BrMediaSize documentSize;
        public int RealScanWidth;
        public int RealScanHeight;

        public static BrScanImage Deserialize(String filepath)
        {
            using (var fs = new FileStream(filepath, FileMode.Open, FileAccess.Read))
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Binder = new ScanImageBinder();

                // The as cast returns null when the root object is a permitted type other than
                // BrScanImage.
                return bf.Deserialize(fs) as BrScanImage;
            }
        }

        /// <summary>
        /// Only drops the reference to the pixel data; the file written by Serialize stays in
        /// place.
        /// </summary>
        public void Dispose() {
            Data = null;
        }

        private sealed class ScanImageBinder : SerializationBinder {
            /// <summary>
            /// Resolves the type from its name and assembly. A type that cannot be found, or that
            /// is neither from this assembly nor plain, throws SerializationException and stops the
            /// deserialization.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName) {
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type != null && (type.Assembly == typeof(BrScanImage).Assembly || IsPlainType(type))) {
                    return type;
                }
                throw new SerializationException("Unexpected type in scan image data: " + typeName);
            }

            /// <summary>
            /// Arrays are unwrapped to their element type, so int[][] counts as plain while an
            /// array of a class from another assembly does not.
            /// </summary>
            private static bool IsPlainType(Type type) {
                while (type.IsArray) {
                    type = type.GetElementType();
                }
                return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime);
            }
        }
	}

    public static class BrScanImageExtension
    {
        public static String Serialize(this BrScanImage obj, String namebody = "BrScanImage") {
            String ret = Path.Combine(Path.GetTempPath(), namebody + "_" + Path.GetRandomFileName());
            // CreateNew throws if the file already exists rather than overwriting it.
            using (var fs = new FileStream(ret, FileMode.CreateNew, FileAccess.ReadWrite))
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(fs, obj);
            }
            return ret;
        }
    }
}

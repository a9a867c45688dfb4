/*
 * Encodes a packed one-bit-per-pixel image, where 0 is white and 1 is black, into a bit stream of
 * run-length codes. Each row is read as alternating runs starting with white. get_run_length
 * measures each run, Encode splits it into a multiple-of-64 part and a remainder, and WriteMem ORs
 * each table code into the output at the current bit offset. putEOL writes a 12-bit EOL before the
 * first row, after every row and, optionally, five more times at the end. A byte index and a bit
 * count are threaded through these calls by ref and carry over between calls.
 */
using System;
using System.IO;
using System.Linq;

namespace Norvirex.DataBuilder {
   public class BrMHCompression {
      private const int MAX_WIDTH = 216;

      private int MaxWidth { get; set; }
      private bool AddEOL { get; set; }      

      /// <summary>
      /// maxWidth is the input row stride in bytes used to detect row ends; addEOL controls the
      /// trailing five EOL codes.
      /// </summary>
      public BrMHCompression(int maxWidth = MAX_WIDTH, bool addEOL = true) {
         AddEOL = addEOL;
         MaxWidth = maxWidth;
      }

      /// <summary>
      /// Rows are taken as MaxWidth bytes each in input. The loop ends a row once the summed run
      /// lengths reach width, and the result is trimmed to the bytes actually written.
      /// </summary>
      public Byte[] RawToG3(int width, int height, Byte[] input) {
         // Zeroed working buffer sized from MaxWidth and height. For example, 216 bytes per row
         // with 100 rows gives 108000 plus a small width term.
         Byte[] arr_mh = new Byte[(MaxWidth * height * 5) + ((width + 31) / 32 * 4)];
         Array.Clear(arr_mh, 0, arr_mh.Length);

         long length = 0;
         long sizeP = 0;
         // pos counts rows from 1 to height inclusive.
         long pos = 1;
         // lpos is the input byte index and carries across rows; the per-row bit offset is the
         // bytes variable, passed as get_run_length's bits.
         long lpos = 0;
         bool color = false;
         short bytes = 0;
         short bits = 0;
         long sizeP_Low = 0;

         // sizeP_Low is the output byte index and bits is the number of bits already used in that
         // byte.
         putEOL(arr_mh, ref  sizeP_Low, ref  bits);

         while (pos <= height) {
            sizeP = 0;
            // Every row starts with a white run. A row whose first pixel is black first gets a
            // white run of length 0.
            color = false;
            bytes = 0;

            while (sizeP < width) {
               length = get_run_length(input, color, ref lpos, ref bytes);
               Encode(arr_mh, ref sizeP_Low, color, length, ref bits);
               sizeP += length;
               color = !(color);
            }

            putEOL(arr_mh, ref sizeP_Low, ref bits);
            // get_run_length stops on a row's last byte without stepping past it, so this moves
            // lpos to the first byte of the next row.
            lpos++;
            pos++;
         }
         if (AddEOL) {
            pos = 0;
            while (pos < 5) {
               putEOL(arr_mh, ref sizeP_Low, ref bits);
               pos++;
            }
         }
         // A partly filled last byte still counts toward the returned length.
         if (bits != 0) {
            sizeP_Low++;
         }

         using (var stream = new MemoryStream()) {
            stream.Write(arr_mh, 0, (int)sizeP_Low);
            stream.Flush();
            return stream.ToArray();
         }
      }

      /// <summary>
      /// Counts pixels of one colour starting at byte bytes and bit bits (0 is the most significant
      /// bit). On return, these point at the first pixel of the other colour, or at the row's last
      /// byte with bits 0 when the row ends. Whole bytes that are entirely this colour are skipped
      /// one byte at a time.
      /// </summary>
      private long get_run_length(Byte[] input, bool color, ref long bytes, ref short bits) {
         long pos_x = bytes;
         long bits_x = bits;
         long ret = 0;

         bool blsflg = true;
         short wf = 0;
         byte bits_tmp;
         while (blsflg) {
            bits_tmp = (byte)(0x80 >> bits);
            if (color) {
               if (input[bytes] == 0xff) {
                  // A full-colour last byte ends the row. pos_x is moved back one so that this
                  // byte's 8 bits are counted at the final formula.
                  if ((short)(bytes % MaxWidth) == MaxWidth - 1) {
                     pos_x--;
                     wf = 0;
                     break;
                  } else {
                     bytes++;
                     bits = 0;
                     continue;
                  }
               } else {
                  // Scans from the current bit with mask 0x80 >> bits and stops at the first pixel
                  // of the other colour; wf is then that pixel's bit index.
                  for (wf = bits; wf < 8; wf++) {
                     if (0 == (input[bytes] & bits_tmp)) {

                        blsflg = false;
                        break;
                     }
                     bits_tmp >>= 1;
                  }
                  // No colour change was found in the rest of this byte.
                  if (wf >= 8) {
                     if ((short)(bytes % MaxWidth) == MaxWidth - 1) {
                        wf = 8;
                        // Example: starting at bit 5 of the row's last byte with bits 5-7
                        // matching, ret = 0*8 + 8 - 5 = 3.
                        ret = ((bytes - pos_x) * 8) + wf - bits_x;
                        bits = 0;
                        blsflg = false;
                        return ret;
                     } else {
                        bytes++;
                        bits = 0;
                        continue;
                     }
                  }
               }
            } else {
               if (input[bytes] == 0x00) {
                  if ((short)(bytes % MaxWidth) == MaxWidth - 1) {
                     pos_x--;
                     wf = 0;
                     break;
                  } else {
                     bytes++;
                     bits = 0;
                     continue;
                  }
               } else {
                  for (wf = bits; wf < 8; wf++) {
                     if (0 != (input[bytes] & bits_tmp)) {

                        blsflg = false;
                        break;
                     }
                     bits_tmp >>= 1;
                  }
                  if (wf >= 8) {
                     if ((short)(bytes % MaxWidth) == MaxWidth - 1) {
                        wf = 8;
                        ret = ((bytes - pos_x) * 8) + wf - bits_x;
                        bits = 0;
                        blsflg = false;
                        return ret;
                     } else {
                        bytes++;
                        bits = 0;
                        continue;
                     }

                  }
               }
            }
         }
         // Example: starting at byte 4 bit 6, with the next change at byte 5 bit 2, ret = (1*8 +
         // 2) - 6 = 4.
         ret = (((bytes - pos_x) * 8) + wf) - bits_x;
         bits = wf;
         return ret;
      }

      /// <summary>
      /// Writes a run as an optional 2560 code, then a multiple-of-64 code, then a code for the
      /// remainder below 64, advancing sizeP by what each write returns. Example: 2700 becomes
      /// 2560, then 128, then 12. An exact multiple such as 128 still ends with a code for length
      /// 0.
      /// </summary>
      private void Encode(Byte[] output, ref long sizeP, bool color, long length, ref short wbits) {
         short len = 0;
         bool flg = false;
         while (!flg) {
            if (length >= 2560) {
               length = length - 2560;
               sizeP = sizeP + WriteMem(output, sizeP, color, 2560, ref wbits);
            }
            if (length >= 64) {
               len = (short)(length % 64);
               sizeP = sizeP + WriteMem(output, sizeP, color, length - len, ref wbits);
               length = len;
            }
            if (length < 64) {
               sizeP = sizeP + WriteMem(output, sizeP, color, length, ref wbits);
               flg = true;
            }
         }
      }

      // White run lengths 0-63: { code length - 8, code word << 8 }
      private int[,] white_table = new int[,] { 
            { 0, 0x3500 },
            { -2, 0x700 },
            { -4, 0x700 },
            { -4, 0x800 },
            { -4, 0xb00 },
            { -4, 0xc00 },
            { -4, 0xe00 },
            { -4, 0xf00 },
            { -3, 0x1300 },
            { -3, 0x1400 },
            { -3, 0x700 },
            { -3, 0x800 },
            { -2, 0x800 },
            { -2, 0x300 },
            { -2, 0x3400 },
            { -2, 0x3500 },
            { -2, 0x2a00 },
            { -2, 0x2b00 },
            { -1, 0x2700 },
            { -1, 0xc00 },
            { -1, 0x800 },
            { -1, 0x1700 },
            { -1, 0x300 },
            { -1, 0x400 },
            { -1, 0x2800 },
            { -1, 0x2b00 },
            { -1, 0x1300 },
            { -1, 0x2400 },
            { -1, 0x1800 },
            { 0, 0x200 },
            { 0, 0x300 },
            { 0, 0x1a00 },
            { 0, 0x1b00 },
            { 0, 0x1200 },
            { 0, 0x1300 },
            { 0, 0x1400 },
            { 0, 0x1500 },
            { 0, 0x1600 },
            { 0, 0x1700 },
            { 0, 0x2800 },
            { 0, 0x2900 },
            { 0, 0x2a00 },
            { 0, 0x2b00 },
            { 0, 0x2c00 },
            { 0, 0x2d00 },
            { 0, 0x400 },
            { 0, 0x500 },
            { 0, 0xa00 },
            { 0, 0xb00 },
            { 0, 0x5200 },
            { 0, 0x5300 },
            { 0, 0x5400 },
            { 0, 0x5500 },
            { 0, 0x2400 },
            { 0, 0x2500 },
            { 0, 0x5800 },
            { 0, 0x5900 },
            { 0, 0x5a00 },
            { 0, 0x5b00 },
            { 0, 0x4a00 },
            { 0, 0x4b00 },
            { 0, 0x3200 },
            { 0, 0x3300 },
            { 0, 0x3400 },
};
      // White run lengths in multiples of 64
      int[,] white_tablee = new int[,] {
            { -3, 0x1b00 },
            { -3, 0x1200 },
            { -2, 0x1700 },
            { -1, 0x3700 },
            { 0, 0x3600 },
            { 0, 0x3700 },
            { 0, 0x6400 },
            { 0, 0x6500 },
            { 0, 0x6800 },
            { 0, 0x6700 },
            { 1, 0xcc00 },
            { 1, 0xcd00 },
            { 1, 0xd200 },
            { 1, 0xd300 },
            { 1, 0xd400 },
            { 1, 0xd500 },
            { 1, 0xd600 },
            { 1, 0xd700 },
            { 1, 0xd800 },
            { 1, 0xd900 },
            { 1, 0xda00 },
            { 1, 0xdb00 },
            { 1, 0x9800 },
            { 1, 0x9900 },
            { 1, 0x9a00 },
            { -2, 0x1800 },
            { 1, 0x9b00 },
            { 3, 0x800 },
            { 3, 0xc00 },
            { 3, 0xd00 },
            { 4, 0x1200 },
            { 4, 0x1300 },
            { 4, 0x1400 },
            { 4, 0x1500 },
            { 4, 0x1600 },
            { 4, 0x1700 },
            { 4, 0x1c00 },
            { 4, 0x1d00 },
            { 4, 0x1e00 },
            { 4, 0x1f00 },
   };

      // Black run lengths 0-63: { code length - 8, code word << 8 }
      int[,] black_table = new int[,] {
            { 2, 0x3700 },
            { -5, 0x200 },
            { -6, 0x300 },
            { -6, 0x200 },
            { -5, 0x300 },
            { -4, 0x300 },
            { -4, 0x200 },
            { -3, 0x300 },
            { -2, 0x500 },
            { -2, 0x400 },
            { -1, 0x400 },
            { -1, 0x500 },
            { -1, 0x700 },
            { 0, 0x400 },
            { 0, 0x700 },
            { 1, 0x1800 },
            { 2, 0x1700 },
            { 2, 0x1800 },
            { 2, 0x800 },
            { 3, 0x6700 },
            { 3, 0x6800 },
            { 3, 0x6c00 },
            { 3, 0x3700 },
            { 3, 0x2800 },
            { 3, 0x1700 },
            { 3, 0x1800 },
            { 4, 0xca00 },
            { 4, 0xcb00 },
            { 4, 0xcc00 },
            { 4, 0xcd00 },
            { 4, 0x6800 },
            { 4, 0x6900 },
            { 4, 0x6a00 },
            { 4, 0x6b00 },
            { 4, 0xd200 },
            { 4, 0xd300 },
            { 4, 0xd400 },
            { 4, 0xd500 },
            { 4, 0xd600 },
            { 4, 0xd700 },
            { 4, 0x6c00 },
            { 4, 0x6d00 },
            { 4, 0xda00 },
            { 4, 0xdb00 },
            { 4, 0x5400 },
            { 4, 0x5500 },
            { 4, 0x5600 },
            { 4, 0x5700 },
            { 4, 0x6400 },
            { 4, 0x6500 },
            { 4, 0x5200 },
            { 4, 0x5300 },
            { 4, 0x2400 },
            { 4, 0x3700 },
            { 4, 0x3800 },
            { 4, 0x2700 },
            { 4, 0x2800 },
            { 4, 0x5800 },
            { 4, 0x5900 },
            { 4, 0x2b00 },
            { 4, 0x2c00 },
            { 4, 0x5a00 },
            { 4, 0x6600 },
            { 4, 0x6700 },
   };
      // Black run lengths in multiples of 64
      int[,] black_tablee = new int[,] {
{ 2, 0xf00 },
{ 4, 0xc800 },
{ 4, 0xc900 },
{ 4, 0x5b00 },
{ 4, 0x3300 },
{ 4, 0x3400 },
{ 4, 0x3500 },
{ 5, 0x6c00 },
{ 5, 0x6d00 },
{ 5, 0x4a00 },
{ 5, 0x4b00 },
{ 5, 0x4c00 },
{ 5, 0x4d00 },
{ 5, 0x7200 },
{ 5, 0x7300 },
{ 5, 0x7400 },
{ 5, 0x7500 },
{ 5, 0x7600 },
{ 5, 0x7700 },
{ 5, 0x5200 },
{ 5, 0x5300 },
{ 5, 0x5400 },
{ 5, 0x5500 },
{ 5, 0x5a00 },
{ 5, 0x5b00 },
{ 5, 0x6400 },
{ 5, 0x6500 },
{ 3, 0x800 },
{ 3, 0xc00 },
{ 3, 0xd00 },
{ 4, 0x1200 },
{ 4, 0x1300 },
{ 4, 0x1400 },
{ 4, 0x1500 },
{ 4, 0x1600 },
{ 4, 0x1700 },
{ 4, 0x1c00 },
{ 4, 0x1d00 },
{ 4, 0x1e00 },
{ 4, 0x1f00 },
 };

      /// <summary>
      /// Looks up the code for length and colour and ORs it into output starting at outputStart
      /// with wbits bits already used. It updates wbits and returns how many bytes the output index
      /// advances. Lengths of 64 or more index the multiple-of-64 table at length / 64 - 1, so 64
      /// is row 0 and 2560 is the last of its 40 rows.
      /// </summary>
      private long WriteMem(byte[] output, long outputStart, bool color, long length, ref short wbits) 
      {
         int wlens = 0;
         int codeword = 0;
         byte ors = 0;
         short wbx = 0; //byte_length
         if (!color) 
         {
            if (length < 64)
            {
               codeword = white_table[length, 0];
               wlens = white_table[length, 1];
            }
            else
            {
               length = (length / 64) - 1;
               codeword = white_tablee[length, 0];
               wlens = white_tablee[length, 1];
            }
         }
         else
         {
            if (length < 64) 
            {
               codeword = black_table[length, 0];
               wlens = black_table[length, 1];
            } 
            else 
            {
               length = (length / 64) - 1;
               codeword = black_tablee[length, 0];
               wlens = black_tablee[length, 1];
            }
         }

         // Counts the extra bytes the code spills into, rounding up; C# division truncates toward
         // zero for short codes.
         wbx = (short)((codeword + wbits) / 8);
         if (0 < ((codeword + wbits) % 8))
         {
            wbx++;
         }

         // Left shift that aligns the code's top bit just after the wbits bits already used.
         // Example: with wbits 0 and a 4-bit code 0x700, the offset is -4, wbx is 0 and the shift
         // is 12 & 7 = 4. That gives 0x7000 >> 8 = 0x70, so the code fills the top 4 bits.
         codeword = 8 - wbits - codeword & 7;

         for (int i = 0; i <= wbx; i++) {
            if (codeword >= 0) 
            {
               ors = (byte)((wlens << codeword) >> ((wbx - i + 1) * 8));
            } 
            else 
            {
               ors = (byte)((wlens >> (-codeword)) >> ((wbx - i) * 8));
            }
            // OR relies on the unwritten bytes still being zero.
            output[i + outputStart] |= ors;
         }
         // In the example above, wbits becomes 4 and the method returns 0, so the next code shares
         // the same byte. When the last byte is exactly full, wbits is 0 and the index steps past
         // that byte.
         wbits = (short)(8 - codeword & 7);
         if (wbits == 0) {
            wbx++;
         }
         return wbx;
      }


      /// <summary>
      /// Writes the 12-bit EOL (eleven zeros then a one) at bit offset bits of output[sizeP],
      /// leaving sizeP on the partly filled byte and bits updated.
      /// </summary>
      private void putEOL(byte[] output, ref long sizeP, ref short bits) 
      {
         byte eol_code = 0x10; //EOL 16//0x10

         if (bits == 0) 
         {
            // Starting on a byte boundary gives 0x00 then 0x10, with 4 bits used in the second
            // byte.
            output[sizeP++] = (byte)(eol_code >> 8);
            output[sizeP] = eol_code;
            bits = 4;
         } 
         else if (bits >= 4) 
         {
            // Example with bits 4: the first byte keeps its data with zero fill and the next byte
            // is 0x01, ending on a boundary with the third byte zeroed and bits 0.
            output[sizeP++] |= (byte)(eol_code >> (8 + bits));
            output[sizeP++] |= (byte)(eol_code >> bits);
            output[sizeP] = (byte)(eol_code << (8 - bits));
            bits -= 4;
         } 
         else 
         {
            // Example with bits 2: the next byte becomes 0x04, leaving 6 bits used.
            output[sizeP++] |= (byte)(eol_code >> (8 + bits));
            output[sizeP] = (byte)(eol_code >> bits);

            bits += 4;
         }
      }
   }
}

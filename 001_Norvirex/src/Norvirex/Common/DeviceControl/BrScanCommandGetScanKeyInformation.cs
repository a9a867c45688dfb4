/*
 * Asks the device for the settings tied to its scan key and turns the reply into a
 * BrScanKeyInformation. KCommand writes a fixed four-byte request.
 * processReceivedResponseImplementation checks a status byte, reads a two-byte length and a text
 * body of KEY=VALUE lines, and ParseScanKeyInformation maps those lines onto typed fields with a
 * default for each key. The outer class hands KCommand to the base class through getCommand and
 * asks for device access in initializeCommand. terminateCommand copies the parsed result out only
 * when the response succeeded, so getResult returns null until a successful exchange.
 */
using Norvirex.Common.Device;
using System.Linq;
using System.Collections.Generic;
using System;
using System.Text;
using System.IO;

namespace Norvirex.Common.DeviceControl
{
	public class BrScanCommandGetScanKeyInformation : BrScanCommand
	{
		private BrScanCommandGetScanKeyInformation.KCommand mCommand;
		/// <summary>
		/// Null until terminateCommand sees a successful response; a failed response leaves any
		/// earlier value in place.
		/// </summary>
		private BrScanCommandParameters.BrScanKeyInformation mKeyInformation;

		public BrScanCommandGetScanKeyInformation()
		{
			this.mCommand = new KCommand();
		}

		public BrScanCommandParameters.BrScanKeyInformation getResult()
		{
			return this.mKeyInformation;
		}

		#region implements BrScanCommandRunnerEventMethod

		protected override BrScanCommand.Command getCommand()
		{
			return this.mCommand;
		}
		
		protected override BrScanCommand.PhaseType initializeCommand()
		{
			return BrScanCommand.PhaseType.NeedDeviceAccess;
		}
		
		/// <summary>
		/// Only a successful response is cast to KCommandResponse, but the status is returned
		/// either way, so callers read the outcome from the returned BrScanState rather than from
		/// getResult.
		/// </summary>
		protected override BrScanState terminateCommand(BrScanCommand.Command.CommandResponse result)
		{
			if (result.mSuccess)
			{
				KCommand.KCommandResponse wrappedResult = (KCommand.KCommandResponse)result;
				this.mKeyInformation = wrappedResult.mKeyInformation;
			}
			
			return result.mStatus;
		}
		
		/// <summary>
		/// Returns false for every response, so no further round is requested after the first
		/// reply.
		/// </summary>
		protected override bool continueCommand(BrScanCommand.Command.CommandResponse result)
		{
			return false;
		}
		#endregion
		
		public class KCommand : BrScanCommand.Command
		{
			/// <summary>
			/// Keys that count as device-side scan settings: if any one appears in the reply,
			/// UseDeviceParameter becomes true. F, D, E, J, C, L and X are not listed, so a reply
			/// holding only those leaves it false.
			/// </summary>
			private readonly static List<string> DeviceSettingParams = new List<string>() {"R","M","P","B","N","A","T","W","K","O","S","G"};
			private const byte K = 75; //'K'
			private const byte KeyGetSuccess = 0x30;  // Successful key acquisition
			private const string AUTO = "AUTO";
			
			public KCommand()
			{
			}
			
			public override byte[] toByteArray()
			{
				byte[] cmd = null;
				try
				{
					// The request has no parameters: Escape, 'K', LF and Terminator make up the
					// whole command.
					MemoryStream mem = new MemoryStream();
					
					// Command Body
					mem.WriteByte(Escape);
					mem.WriteByte(K);
					mem.WriteByte(LF);
					mem.WriteByte(Terminator);
					
					cmd = mem.ToArray();
				}
				catch(Exception e)
				{
					string str = e.Message;
				}
				return cmd;
			}
			
			//K
			public class KCommandResponse : CommandResponse
			{
				public BrScanCommandParameters.BrScanKeyInformation mKeyInformation;

				public KCommandResponse()
				{
					this.mKeyInformation = new BrScanCommandParameters.BrScanKeyInformation();
				}
			}
			
			protected override BrScanCommand.Command.CommandResponse processReceivedResponseImplementation(MemoryStream responseStream)
			{
				KCommandResponse response = new KCommandResponse();
				
				// ReadByte gives -1 at end of stream, which is reported as an insufficient
				// response rather than as a device error status.
				int replyStatus = responseStream.ReadByte();
				if (replyStatus == -1)
				{
					throw new BrScanCommand.Command.InsufficientResponseException();
				}
				
				// Any status other than 0x30 goes through analyzeError, which supplies the state
				// carried by the thrown exception.
				if ((byte)replyStatus != KeyGetSuccess)
				{
					// Error Status
					throw new BrScanErrorException("Scan Key Information was not found.", BrScanCommand.Command.analyzeError(replyStatus));
				}
				
				// Read command body length
				int bodyLength = BrScanCommand.Command.readInteger(responseStream, 2);
				// The two-byte count read by readInteger sizes this block, and the block's final
				// byte is left out when it is decoded.
				byte[] bodyDataBlock = BrScanCommand.Command.readDataBlock(responseStream, bodyLength);
				string kList = Encoding.UTF8.GetString(bodyDataBlock,0,bodyDataBlock.Length-1);//string last \n

				response.mKeyInformation = ParseScanKeyInformation(kList);
				
				return response;
			}

			private static BrScanCommandParameters.BrScanKeyInformation ParseScanKeyInformation(string data)
			{
				/*
				 * パラメータ部を分割する。
				 * はじめに\n で分割して key とvalue部分に分割する\n
				 * ここで key以外の分割に失敗していた場合例外を返す
				 * key に分解する
				 * key に応じて　scanビューに渡すパラメータを設定する。
				 */
				Dictionary<string, string> keyInfo = new Dictionary<string, string> ();
				// Splitting on newline gives one KEY=VALUE entry per line, and empty entries from
				// consecutive or trailing newlines are skipped; 'R=300\nM=CGRAY\n' leaves R mapped
				// to 300 and M to CGRAY.
				foreach (string word in data.Split(new char[]{'\n'}))
				{
					if (!string.IsNullOrEmpty(word))
					{
						
						// Exactly one '=' is required: 'R=300' splits into two parts, while 'R' or
						// 'A=B=C' raise the format error. A key repeated on two lines makes
						// Dictionary.Add throw ArgumentException.
						string[] keyvalue = word.Split(new char[]{'='});
						if (keyvalue != null && keyvalue.Length == 2)
						{
							keyInfo.Add(keyvalue[0], keyvalue[1]);
						}
						else
						{
							throw new BrScanErrorException("Scan Key Information format was invalid.", BrScanState.ErrorScanUnknown);
						}
					}
				}

				BrScanCommandParameters.BrScanKeyInformation res = new BrScanCommandParameters.BrScanKeyInformation();
				res.UseDeviceParameter = IsDeviceSettingsUsed(keyInfo);
				// F is matched by enum name or number, so 'EMAIL' and '1' both give EMAIL; an
				// unknown or missing F gives UNDEFINED.
				res.Button = GetEnumValue(keyInfo,"F", BrScanCommandParameters.BrScanKeyInformation.BrScanKeyButtonType.UNDEFINED);
				
				string duplexString = GetStringValue(keyInfo,"D","SIN");
				// A missing D counts as simplex. For any other D value, E picks the edge: 'LON'
				// gives long-edge flipping and every other value gives short-edge.
				if (duplexString.Equals("SIN"))
				{
					res.Duplex = BrDuplex.Simplex;
				} 
				else 
				{
					if (keyInfo["E"].Equals("LON"))
					{
						res.Duplex = BrDuplex.FlipOnLongEdge;
					}
					else 
					{
						res.Duplex = BrDuplex.FlipOnShortEdge;
					}
				}
				
				string resolutionString = GetStringValue(keyInfo,"R",AUTO);
				// R is either AUTO or one number used for both axes, so 'R=300' gives 300 by 300.
				// When R is AUTO or absent, Resolution is not set, and non-numeric text makes
				// Int32.Parse throw.
				res.ResolutionAuto = resolutionString.Equals(AUTO);
				if (!res.ResolutionAuto) 
				{
					int resolutionValue = Int32.Parse(resolutionString);
					res.Resolution = new BrScanCommandParameters.BrScanResolution(resolutionValue, resolutionValue);
				}
				
				string modeString = GetStringValue(keyInfo, "M",AUTO);
				// M must be the exact name or number of a BrScanMode member, because Enum.Parse
				// throws otherwise; the AUTO default maps to the member valued -1.
				res.Mode = (BrScanCommandParameters.BrScanMode)Enum.Parse(typeof(BrScanCommandParameters.BrScanMode),modeString);
				
				string sizeString = GetStringValue(keyInfo,"P",AUTO);
				// An AUTO or missing P sets AutoDocumentSize and leaves DocumentSize unset; a name
				// GetMediaSize does not know gives BrMediaSize.Undefined.
				res.AutoDocumentSize = sizeString.Equals(AUTO);
				if (!res.AutoDocumentSize) 
				{
					res.DocumentSize = GetMediaSize(sizeString);
				}

				// GetIntValue uses the default both when the key is missing and when its value is
				// not an integer, so 'B=abc' yields 50.
				res.Brightness = GetIntValue(keyInfo,"B",50);
				res.Contrast = GetIntValue(keyInfo,"N",50);
				
				// These flags are true only for the value 1, so 'A=2' or 'A=yes' give false.
				res.AutoCrop = (GetIntValue(keyInfo,"A",0)==1);
				
				// T is matched against GetFileType's fixed strings rather than enum names, which
				// is how 'MULTI-TIFF' and 'PDF(Image)' are accepted; unknown types fall back to
				// BMP.
				res.FileType = GetFileType(GetStringValue(keyInfo,"T","BMP"));

				res.JpegFileSize = GetIntValue(keyInfo, "J", 80);
				
				res.TiffCompress = (GetIntValue(keyInfo, "C",0)==1);		// MH compression
				
				res.BlankPageRemoval = (GetIntValue(keyInfo,"W",0)==1);

				res.BackNoiseRemoval = (GetIntValue(keyInfo,"K",0)==1);
				
				res.PageOrientationAdjust = (GetIntValue(keyInfo,"O",0)==1);

				res.SkewAdjust = (GetIntValue(keyInfo,"S",0)==1);
				
				res.GroundColorCorrection = (GetIntValue(keyInfo,"G",0)==1);
				res.GroundColorCorrectionLevel = (GetIntValue(keyInfo,"L",0));

				res.DocumentOrientation = GetEnumValue(keyInfo,"X", BrScanCommandParameters.BrScanKeyInformation.BrScanKeyPaperOrientation.Default);

				return res;
			}
			
			private static bool IsDeviceSettingsUsed(Dictionary<string, string> keyInfo)
			{
				int item = DeviceSettingParams.Where(e => keyInfo.ContainsKey(e)).Count();
				return item > 0;
			}
			
			private static string GetStringValue(Dictionary<string, string> dics, string key, string def)
			{
				if (dics.ContainsKey(key)) 
				{
					return dics[key]; 
				}
				return def;
			}
			
			private static int GetIntValue(Dictionary<string, string> dics, string key, int def)
			{
				int res;
				if (dics.ContainsKey(key) && Int32.TryParse(dics[key], out res)) 
				{
					return res;
				}
				return def;
			}
			
			private static T GetEnumValue<T>(Dictionary<string, string> dics, string key, T def)where T : struct
			{
				T res;
				// Enum.TryParse here is case-sensitive and also accepts numeric text, so 'X=1'
				// gives Degree90FromDefault.
				if (dics.ContainsKey(key) && Enum.TryParse<T>(dics[key], out res) ) 
				{
					return res;
				}
				return def;
			}
			
			private static BrMediaSize GetMediaSize(string size)
			{
				BrMediaSize res = BrMediaSize.Undefined;
				// Matching is exact and case-sensitive, and any size name not listed leaves the
				// result as Undefined.
				switch (size) {
					case "A4":
					res = BrMediaSize.ISO_A4;
						break;
					case "LETTER":
					res = BrMediaSize.NA_Letter;
						break;
					case "LEGAL":
					res = BrMediaSize.NA_Legal;
						break;
					case "A3":
					res = BrMediaSize.ISO_A3;
						break;
					case "LEDGER":
					res = BrMediaSize.NA_Ledger;
						break;
					case "JISB4":
					res = BrMediaSize.JIS_B4;
						break;
					case "JISB5":
					res = BrMediaSize.JIS_B5;
						break;
					case "A5":
					res = BrMediaSize.ISO_A5;
						break;
					case "JISB6":
					res = BrMediaSize.JIS_B6;
						break;
					case "A6":
					res = BrMediaSize.ISO_A6;
						break;
					case "EXECUTIVE":
					res = BrMediaSize.NA_Executive;
						break;
					case "PHOTO":
					res = BrMediaSize.NA_Index4x6;
						break;
					case "INDEXCARD":
					res = BrMediaSize.NA_Index5x8;
						break;
					case "PHOTOL":
					res = BrMediaSize.PhotoL;
						break;
					case "PHOTO2L":
					res = BrMediaSize.NA_Photo2L;
						break;
					case "POSTCARD":
					res = BrMediaSize.Hagaki;
						break;
					case "POSTCARD2":
					res = BrMediaSize.HagakiRoundTrip;
						break;
					case "BCARD":
					res = BrMediaSize.BusinessCard;
						break;
					case "BCARDV":
					res = BrMediaSize.BusinessCardVertical;
						break;
					case "LONG":
					res = BrMediaSize.UndefinedLongEdge;
						break;
					case "FOLIO":
					res = BrMediaSize.Folio;
						break;
				}
				return res;
			}
			
			private static BrScanCommandParameters.BrScanKeyInformation.BrScanKeyFileType GetFileType(string size)
			{
				BrScanCommandParameters.BrScanKeyInformation.BrScanKeyFileType res = BrScanCommandParameters.BrScanKeyInformation.BrScanKeyFileType.BMP;
				switch (size) {
					case "BMP":
					res = BrScanCommandParameters.BrScanKeyInformation.BrScanKeyFileType.BMP;
						break;
					case "JPEG":
					res = BrScanCommandParameters.BrScanKeyInformation.BrScanKeyFileType.JPEG;
						break;
					case "TIFF":
					res = BrScanCommandParameters.BrScanKeyInformation.BrScanKeyFileType.TIFF;
						break;
					case "MULTI-TIFF":
					res = BrScanCommandParameters.BrScanKeyInformation.BrScanKeyFileType.MULTI_TIFF;
						break;
					case "PNG":
					res = BrScanCommandParameters.BrScanKeyInformation.BrScanKeyFileType.PNG;
						break;
					case "PDF(Image)":
					res = BrScanCommandParameters.BrScanKeyInformation.BrScanKeyFileType.PDF_IMAGE;
						break;
					case "XPS":
					res = BrScanCommandParameters.BrScanKeyInformation.BrScanKeyFileType.XPS;
						break;
					case "TXT":
					res = BrScanCommandParameters.BrScanKeyInformation.BrScanKeyFileType.TXT;
						break;
					case "HTML":
					res = BrScanCommandParameters.BrScanKeyInformation.BrScanKeyFileType.HTML;
						break;
					case "RTF":
					res = BrScanCommandParameters.BrScanKeyInformation.BrScanKeyFileType.RTF;
						break;
				}
				return res;
			}
		}
	}
}

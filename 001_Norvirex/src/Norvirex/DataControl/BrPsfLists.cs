/*
 * Reads print, scan and image-send capability lists out of print-schema XML and exposes them as
 * typed enum lists and as JSON. The two XML-bound lists hold Feature and ParameterDef elements.
 * Each feature getter hands the Feature that findFirstOf returns for one feature name to listOf,
 * which builds an alt-item list keyed by an enum and its name table. The plain getters then strip
 * UNKNOWN and filter that list. Resolution is nested: it is looked up inside the option of the
 * PageOutputColor feature that matches a given color. toJsonObject fills one shared JSON object
 * through the print, scan and image-send writers in turn.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
	/// <summary>
	/// Implements the print, scan and image-send caps interfaces together, so one parsed instance
	/// can answer for any of the three. The same class is also the type of an option's nested
	/// Resolution element, where its feature list is searched for PageResolution.
	/// </summary>
	public class BrPsfLists : BrXmlBase, IBrSerioPrintCaps, IBrCapsBase, IBrSerioScanCaps, IBrSerioImageSendCaps
	{
		/// <summary>
		/// Every Feature child in the print-schema namespace is collected here in the order it
		/// appears in the XML; all feature getters search this list by feature name.
		/// </summary>
		[XmlElement("Feature", Namespace = "http://schemas.microsoft.com/windows/2003/08/printing/printschemaframework")]
		public List<BrPsfFeature> psfFeatureList { get; set; }

		/// <summary>
		/// ParameterDef children are read only by the scale getters, which return the matching
		/// definition object itself as the IBrScaleCaps result.
		/// </summary>
		[XmlElement("ParameterDef", Namespace = "http://schemas.microsoft.com/windows/2003/08/printing/printschemaframework")]
		public List<BrPsfParameterDef> psfParameterDefList { get; set; }

		public List<BrPsfFeature> getPsfFeatureList()
		{
			return psfFeatureList;
		}

		public List<BrPsfParameterDef> getPsfParameterDefList()
		{
			return psfParameterDefList;
		}

		/// <summary>
		/// Turns an alt-item list into bare enum values by chaining withoutConstrained,
		/// withoutAlternate and then ofName. Every caller has already removed UNKNOWN with
		/// withoutName before passing the list in.
		/// </summary>
		private List<E> getLocalList<E>(BrSerioNameAltItemList<E> altList) where E : struct, IFormattable, IComparable
		{
			return altList.withoutConstrained().withoutAlternate().ofName();
		}

		/// <summary>
		/// With the flag false, only withoutConstrained runs before ofName, so items carrying an
		/// alternate stay in the result. With true, the result is the same as the one-argument
		/// overload.
		/// </summary>
		private List<E> getLocalList<E>(BrSerioNameAltItemList<E> altList, bool trueIfWithoutAlternate) where E : struct, IFormattable, IComparable
		{
			if (trueIfWithoutAlternate)
			{
				return getLocalList<E>(altList);
			}
			else
			{
				return altList.withoutConstrained().ofName();
			}
		}

		/// <summary>
		/// Each feature has three getters in this shape. The WithAltItem form is the full parsed
		/// list, the no-argument form also drops alternates, and the bool form lets the caller keep
		/// them. UNKNOWN is always removed before getLocalList sees the list.
		/// </summary>
		public List<BrPageOutputColor> getPageOutputColorList()
		{
			return getLocalList<BrPageOutputColor>(getPageOutputColorListWithAltItem().withoutName(BrPageOutputColor.UNKNOWN));
		}

		public List<BrPageOutputColor> getPageOutputColorList(bool trueIfWithoutAlternate)
		{
			return getLocalList<BrPageOutputColor>(getPageOutputColorListWithAltItem().withoutName(BrPageOutputColor.UNKNOWN), trueIfWithoutAlternate);
		}

		/// <summary>
		/// listOf receives the feature found for PageOutputColor, every enum value, UNKNOWN as the
		/// fallback, and the enum-to-string table used to pair option names with enum values. The
		/// other parameterless WithAltItem getters differ only in these four arguments.
		/// </summary>
		public BrSerioNameAltItemList<BrPageOutputColor> getPageOutputColorListWithAltItem()
		{
			return BrSerioNameAltItemList<BrPageOutputColor>.listOf<BrPageOutputColor>(
				BrPsfFeature.findFirstOf(psfFeatureList, BrPsfFeatureName.PageOutputColor),
				BrTool.GetEnumValues<BrPageOutputColor>(),
				BrPageOutputColor.UNKNOWN,
				BrEnumDictionaries.PageOutputColorTable
				);
		}

		public List<BrPageOutputQuality> getPageOutputQualityList()
		{
			return getLocalList<BrPageOutputQuality>(getPageOutputQualityListWithAltItem().withoutName(BrPageOutputQuality.UNKNOWN));
		}

		public List<BrPageOutputQuality> getPageOutputQualityList(bool trueIfWithoutAlternate)
		{
			return getLocalList<BrPageOutputQuality>(getPageOutputQualityListWithAltItem().withoutName(BrPageOutputQuality.UNKNOWN), trueIfWithoutAlternate);
		}

		public BrSerioNameAltItemList<BrPageOutputQuality> getPageOutputQualityListWithAltItem()
		{
			return BrSerioNameAltItemList<BrPageOutputQuality>.listOf<BrPageOutputQuality>(
				BrPsfFeature.findFirstOf(psfFeatureList, BrPsfFeatureName.PageOutputQuality),
				BrTool.GetEnumValues<BrPageOutputQuality>(),
				BrPageOutputQuality.UNKNOWN,
				BrEnumDictionaries.PageOutputQualityTable
				);
		}

		public List<BrDocumentInputBin> getDocumentInputBinList()
		{
			return getLocalList<BrDocumentInputBin>(getDocumentInputBinListWithAltItem().withoutName(BrDocumentInputBin.UNKNOWN));
		}

		public List<BrDocumentInputBin> getDocumentInputBinList(bool trueIfWithoutAlternate)
		{
			return getLocalList<BrDocumentInputBin>(getDocumentInputBinListWithAltItem().withoutName(BrDocumentInputBin.UNKNOWN), trueIfWithoutAlternate);
		}

		public BrSerioNameAltItemList<BrDocumentInputBin> getDocumentInputBinListWithAltItem()
		{
			return BrSerioNameAltItemList<BrDocumentInputBin>.listOf<BrDocumentInputBin>(
				BrPsfFeature.findFirstOf(psfFeatureList, BrPsfFeatureName.DocumentInputBin),
				BrTool.GetEnumValues<BrDocumentInputBin>(),
				BrDocumentInputBin.UNKNOWN,
				BrEnumDictionaries.DocumentInputBinTable
				);
		}

		/// <summary>
		/// Returns the PageScalingScale definition as the caps object, or defaultValue when
		/// findFirstOf finds none. toJsonObjectPrint passes null here, so an absent definition
		/// becomes a null JSON value.
		/// </summary>
		public IBrScaleCaps getPageScalingScale(IBrScaleCaps defaultValue)
		{
			BrPsfParameterDef psfParameterDef = BrPsfParameterDef.findFirstOf(psfParameterDefList, BrPsfParameterDefName.PageScalingScale);
			if (psfParameterDef == null)
			{
				return defaultValue;
			}
			else
			{
				return psfParameterDef;
			}
		}

		public List<BrDocumentNup> getDocumentNupList()
		{
			return getLocalList<BrDocumentNup>(getDocumentNupListWithAltItem().withoutName(BrDocumentNup.UNKNOWN));
		}

		public List<BrDocumentNup> getDocumentNupList(bool trueIfWithoutAlternate)
		{
			return getLocalList<BrDocumentNup>(getDocumentNupListWithAltItem().withoutName(BrDocumentNup.UNKNOWN), trueIfWithoutAlternate);
		}

		public BrSerioNameAltItemList<BrDocumentNup> getDocumentNupListWithAltItem()
		{
			return BrSerioNameAltItemList<BrDocumentNup>.listOf<BrDocumentNup>(
				BrPsfFeature.findFirstOf(psfFeatureList, BrPsfFeatureName.DocumentNup),
				BrTool.GetEnumValues<BrDocumentNup>(),
				BrDocumentNup.UNKNOWN,
				BrEnumDictionaries.DocumentNupTable
				);
		}

		public List<BrPageOrientation> getPageOrientationList()
		{
			return getLocalList<BrPageOrientation>(getPageOrientationListWithAltItem().withoutName(BrPageOrientation.UNKNOWN));
		}

		public List<BrPageOrientation> getPageOrientationList(bool trueIfWithoutAlternate)
		{
			return getLocalList<BrPageOrientation>(getPageOrientationListWithAltItem().withoutName(BrPageOrientation.UNKNOWN), trueIfWithoutAlternate);
		}

		public BrSerioNameAltItemList<BrPageOrientation> getPageOrientationListWithAltItem()
		{
			return BrSerioNameAltItemList<BrPageOrientation>.listOf<BrPageOrientation>(
				BrPsfFeature.findFirstOf(psfFeatureList, BrPsfFeatureName.PageOrientation),
				BrTool.GetEnumValues<BrPageOrientation>(),
				BrPageOrientation.UNKNOWN,
				BrEnumDictionaries.PageOrientationTable
				);
		}

		public List<BrDocumentDuplex> getDocumentDuplexList()
		{
			return getLocalList<BrDocumentDuplex>(getDocumentDuplexListWithAltItem().withoutName(BrDocumentDuplex.UNKNOWN));
		}

		public List<BrDocumentDuplex> getDocumentDuplexList(bool trueIfWithoutAlternate)
		{
			return getLocalList<BrDocumentDuplex>(getDocumentDuplexListWithAltItem().withoutName(BrDocumentDuplex.UNKNOWN), trueIfWithoutAlternate);
		}

		public BrSerioNameAltItemList<BrDocumentDuplex> getDocumentDuplexListWithAltItem()
		{
			return BrSerioNameAltItemList<BrDocumentDuplex>.listOf<BrDocumentDuplex>(
				BrPsfFeature.findFirstOf(psfFeatureList, BrPsfFeatureName.DocumentDuplex),
				BrTool.GetEnumValues<BrDocumentDuplex>(),
				BrDocumentDuplex.UNKNOWN,
				BrEnumDictionaries.DocumentDuplexTable
				);
		}

		public List<BrDocumentCollate> getDocumentCollateList()
		{
			return getLocalList<BrDocumentCollate>(getDocumentCollateListWithAltItem().withoutName(BrDocumentCollate.UNKNOWN));
		}

		public List<BrDocumentCollate> getDocumentCollateList(bool trueIfWithoutAlternate)
		{
			return getLocalList<BrDocumentCollate>(getDocumentCollateListWithAltItem().withoutName(BrDocumentCollate.UNKNOWN), trueIfWithoutAlternate);
		}

		public BrSerioNameAltItemList<BrDocumentCollate> getDocumentCollateListWithAltItem()
		{
			return BrSerioNameAltItemList<BrDocumentCollate>.listOf<BrDocumentCollate>(
				BrPsfFeature.findFirstOf(psfFeatureList, BrPsfFeatureName.DocumentCollate),
				BrTool.GetEnumValues<BrDocumentCollate>(),
				BrDocumentCollate.UNKNOWN,
				BrEnumDictionaries.DocumentCollateTable
				);
		}

		/// <summary>
		/// Same lookup and fallback as getPageScalingScale, here for the DocumentCopiesAllPage
		/// definition.
		/// </summary>
		public IBrScaleCaps getDocumentCopiesAllPage(IBrScaleCaps defaultValue)
		{
			BrPsfParameterDef psfParameterDef = BrPsfParameterDef.findFirstOf(psfParameterDefList, BrPsfParameterDefName.DocumentCopiesAllPage);
			if (psfParameterDef == null)
			{
				return defaultValue;
			}
			else
			{
				return psfParameterDef;
			}
		}

		public List<BrDocumentLoader> getDocumentLoaderList()
		{
			return getLocalList<BrDocumentLoader>(getDocumentLoaderListWithAltItem().withoutName(BrDocumentLoader.UNKNOWN));
		}

		public List<BrDocumentLoader> getDocumentLoaderList(bool trueIfWithoutAlternate)
		{
			return getLocalList<BrDocumentLoader>(getDocumentLoaderListWithAltItem().withoutName(BrDocumentLoader.UNKNOWN), trueIfWithoutAlternate);
		}

		public BrSerioNameAltItemList<BrDocumentLoader> getDocumentLoaderListWithAltItem()
		{
			return BrSerioNameAltItemList<BrDocumentLoader>.listOf<BrDocumentLoader>(
				BrPsfFeature.findFirstOf(psfFeatureList, BrPsfFeatureName.DocumentLoader),
				BrTool.GetEnumValues<BrDocumentLoader>(),
				BrDocumentLoader.UNKNOWN,
				BrEnumDictionaries.DocumentLoaderTable
				);
		}

		public List<BrDensity> getDensityList()
		{
			return getLocalList<BrDensity>(getDensityListWithAltItem().withoutName(BrDensity.UNKNOWN));
		}

		public List<BrDensity> getDensityList(bool trueIfWithoutAlternate)
		{
			return getLocalList<BrDensity>(getDensityListWithAltItem().withoutName(BrDensity.UNKNOWN), trueIfWithoutAlternate);
		}

		public BrSerioNameAltItemList<BrDensity> getDensityListWithAltItem()
		{
			return BrSerioNameAltItemList<BrDensity>.listOf<BrDensity>(
				BrPsfFeature.findFirstOf(psfFeatureList, BrPsfFeatureName.Density),
				BrTool.GetEnumValues<BrDensity>(),
				BrDensity.UNKNOWN,
				BrEnumDictionaries.DensityTable
				);
		}

		public List<BrContrast> getContrastList()
		{
			return getLocalList<BrContrast>(getContrastListWithAltItem().withoutName(BrContrast.UNKNOWN));
		}

		public List<BrContrast> getContrastList(bool trueIfWithoutAlternate)
		{
			return getLocalList<BrContrast>(getContrastListWithAltItem().withoutName(BrContrast.UNKNOWN), trueIfWithoutAlternate);
		}

		public BrSerioNameAltItemList<BrContrast> getContrastListWithAltItem()
		{
			return BrSerioNameAltItemList<BrContrast>.listOf<BrContrast>(
				BrPsfFeature.findFirstOf(psfFeatureList, BrPsfFeatureName.Contrast),
				BrTool.GetEnumValues<BrContrast>(),
				BrContrast.UNKNOWN,
				BrEnumDictionaries.ContrastTable
				);
		}

		public List<BrImageFileTransferProtocol> getImageFileTransferProtocolList()
		{
			return getLocalList<BrImageFileTransferProtocol>(getImageFileTransferProtocolListWithAltItem().withoutName(BrImageFileTransferProtocol.UNKNOWN));
		}

		public List<BrImageFileTransferProtocol> getImageFileTransferProtocolList(bool trueIfWithoutAlternate)
		{
			return getLocalList<BrImageFileTransferProtocol>(getImageFileTransferProtocolListWithAltItem().withoutName(BrImageFileTransferProtocol.UNKNOWN), trueIfWithoutAlternate);
		}

		public BrSerioNameAltItemList<BrImageFileTransferProtocol> getImageFileTransferProtocolListWithAltItem()
		{
			return BrSerioNameAltItemList<BrImageFileTransferProtocol>.listOf<BrImageFileTransferProtocol>(
				BrPsfFeature.findFirstOf(psfFeatureList, BrPsfFeatureName.ImageFileTransferProtocol),
				BrTool.GetEnumValues<BrImageFileTransferProtocol>(),
				BrImageFileTransferProtocol.UNKNOWN,
				BrEnumDictionaries.ImageFileTransferProtocolTable
				);
		}

		/// <summary>
		/// Unlike the other features, the resolution list depends on a color. It is read from the
		/// resolution block nested under that color's option, so different colors can give
		/// different lists.
		/// </summary>
		public List<BrPageResolution> getPageResolutionList(BrPageOutputColor pageOutputColor)
		{
			return getLocalList<BrPageResolution>(getPageResolutionListWithAltItem(pageOutputColor).withoutName(BrPageResolution.UNKNOWN));
		}

		public List<BrPageResolution> getPageResolutionList(BrPageOutputColor pageOutputColor, bool trueIfWithoutAlternate)
		{
			return getLocalList<BrPageResolution>(getPageResolutionListWithAltItem(pageOutputColor).withoutName(BrPageResolution.UNKNOWN), trueIfWithoutAlternate);
		}

		/// <summary>
		/// Walks four levels and returns a list built only from UNKNOWN as soon as one level is
		/// missing. The levels are the PageOutputColor feature, its option named by the color's
		/// table string, that option's Resolution child, and the PageResolution feature inside that
		/// child.
		/// </summary>
		public BrSerioNameAltItemList<BrPageResolution> getPageResolutionListWithAltItem(BrPageOutputColor pageOutputColor)
		{
			BrPsfFeature psfFeature = BrPsfFeature.findFirstOf(psfFeatureList, BrPsfFeatureName.PageOutputColor);
			if (psfFeature == null)
			{
				return new BrSerioNameAltItemList<BrPageResolution>(BrPageResolution.UNKNOWN);
			}
			// The color is turned into an option name through the same table that listOf uses for
			// PageOutputColor, so the lookup pairs enum and option name the same way the color
			// list does.
			string strPageOutputColor = BrEnumDictionaries.PageOutputColorTable[pageOutputColor];
			BrPsfOption psfOption = BrPsfOption.findFirstOf(psfFeature.getPsfOptionList(), strPageOutputColor);
			if (psfOption == null)
			{
				return new BrSerioNameAltItemList<BrPageResolution>(BrPageResolution.UNKNOWN);
			}
			// The Resolution element deserializes as another BrPsfLists, so the next search runs
			// on that nested object's feature list rather than on this object's.
			BrPsfLists psfLists = psfOption.getBdiResolution();
			if (psfLists == null)
			{
				return new BrSerioNameAltItemList<BrPageResolution>(BrPageResolution.UNKNOWN);
			}
			BrPsfFeature psfFeature2 = BrPsfFeature.findFirstOf(psfLists.getPsfFeatureList(), BrPsfFeatureName.PageResolution);
			if (psfFeature2 == null)
			{
				return new BrSerioNameAltItemList<BrPageResolution>(BrPageResolution.UNKNOWN);
			}
			// Once found, the nested feature goes through the same listOf call as top-level
			// features, with the resolution enum values, UNKNOWN fallback and PageResolution
			// table.
			return BrSerioNameAltItemList<BrPageResolution>.listOf<BrPageResolution>(
				psfFeature2,
				BrTool.GetEnumValues<BrPageResolution>(),
				BrPageResolution.UNKNOWN,
				BrEnumDictionaries.PageResolutionTable
				);
		}

		public List<BrJpegQuality> getJpegQualityList()
		{
			return getLocalList<BrJpegQuality>(getJpegQualityListWithAltItem().withoutName(BrJpegQuality.UNKNOWN));
		}

		public List<BrJpegQuality> getJpegQualityList(bool trueIfWithoutAlternate)
		{
			return getLocalList<BrJpegQuality>(getJpegQualityListWithAltItem().withoutName(BrJpegQuality.UNKNOWN), trueIfWithoutAlternate);
		}

		public BrSerioNameAltItemList<BrJpegQuality> getJpegQualityListWithAltItem()
		{
			return BrSerioNameAltItemList<BrJpegQuality>.listOf<BrJpegQuality>(
				BrPsfFeature.findFirstOf(psfFeatureList, BrPsfFeatureName.JpegQuality),
				BrTool.GetEnumValues<BrJpegQuality>(),
				BrJpegQuality.UNKNOWN,
				BrEnumDictionaries.JpegQualityTable
				);
		}

		public List<BrPhoenixFileType> getFileTypeList()
		{
			return getLocalList<BrPhoenixFileType>(getFileTypeListWithAltItem().withoutName(BrPhoenixFileType.UNKNOWN));
		}

		public List<BrPhoenixFileType> getFileTypeList(bool trueIfWithoutAlternate)
		{
			return getLocalList<BrPhoenixFileType>(getFileTypeListWithAltItem().withoutName(BrPhoenixFileType.UNKNOWN), trueIfWithoutAlternate);
		}

		public BrSerioNameAltItemList<BrPhoenixFileType> getFileTypeListWithAltItem()
		{
			return BrSerioNameAltItemList<BrPhoenixFileType>.listOf<BrPhoenixFileType>(
				BrPsfFeature.findFirstOf(psfFeatureList, BrPsfFeatureName.FileType),
				BrTool.GetEnumValues<BrPhoenixFileType>(),
				BrPhoenixFileType.UNKNOWN,
				BrEnumDictionaries.PhoenixFileTypeTable
				);
		}

		public List<BrPageMediaSize> getPageMediaSizeList()
		{
			return getLocalList<BrPageMediaSize>(getPageMediaSizeListWithAltItem().withoutName(BrPageMediaSize.UNKNOWN));
		}

		public List<BrPageMediaSize> getPageMediaSizeList(bool trueIfWithoutAlternate)
		{
			return getLocalList<BrPageMediaSize>(getPageMediaSizeListWithAltItem().withoutName(BrPageMediaSize.UNKNOWN), trueIfWithoutAlternate);
		}

		public BrSerioNameAltItemList<BrPageMediaSize> getPageMediaSizeListWithAltItem()
		{
			return BrSerioNameAltItemList<BrPageMediaSize>.listOf<BrPageMediaSize>(
				BrPsfFeature.findFirstOf(psfFeatureList, BrPsfFeatureName.PageMediaSize),
				BrTool.GetEnumValues<BrPageMediaSize>(),
				BrPageMediaSize.UNKNOWN,
				BrEnumDictionaries.PageMediaSizeTable
				);
		}

		/// <summary>
		/// The three writers share one object and add their keys in the order print, scan, image
		/// send. Their own return values are ignored here, and null is returned only when the
		/// shared object ends up empty.
		/// </summary>
		public BrJsonObject toJsonObject()
		{
			BrJsonObject jsonObj = new BrJsonObject();

			toJsonObjectPrint(jsonObj);
			toJsonObjectScan(jsonObj);
			toJsonObjectImageSend(jsonObj);

			return jsonObj.Length > 0 ? jsonObj : null;
		}

		public BrJsonObject toJsonObjectPrint(BrJsonObject jsonObject)
		{
			// Each feature is written twice: once under a key built from the enum and item types,
			// holding the full alt-item array, and once under the enum key, holding the filtered
			// plain name array.
			jsonObject.put(jsonKey(typeof(BrPageOutputColor), typeof(BrSerioNameAltItem<BrPageOutputColor>), false), BrSerioNameAltItem<BrPageOutputColor>.createJsonArray<BrPageOutputColor>(getPageOutputColorListWithAltItem()));
			jsonObject.put(jsonKey(typeof(BrPageOutputColor), true), BrUtility.createJsonArray<BrPageOutputColor>(getPageOutputColorList()));

			jsonObject.put(jsonKey(typeof(BrPageOutputQuality), typeof(BrSerioNameAltItem<BrPageOutputQuality>), false), BrSerioNameAltItem<BrPageOutputQuality>.createJsonArray<BrPageOutputQuality>(getPageOutputQualityListWithAltItem()));
			jsonObject.put(jsonKey(typeof(BrPageOutputQuality), true), BrUtility.createJsonArray<BrPageOutputQuality>(getPageOutputQualityList()));

			jsonObject.put(jsonKey(typeof(BrDocumentInputBin), typeof(BrSerioNameAltItem<BrDocumentInputBin>), false), BrSerioNameAltItem<BrDocumentInputBin>.createJsonArray<BrDocumentInputBin>(getDocumentInputBinListWithAltItem()));
			// Like the other features, the input-bin name list drops constrained and alternate
			// items, and UNKNOWN is removed.
			jsonObject.put(jsonKey(typeof(BrDocumentInputBin), true), BrUtility.createJsonArray<BrDocumentInputBin>(getDocumentInputBinList()));

			// Passing null as the default makes an absent PageScalingScale definition yield a null
			// value under its key rather than a default caps object.
			IBrScaleCaps pageScaling = getPageScalingScale(null);
			jsonObject.put(jsonKey("PageScalingScale", typeof(IBrScaleCaps), false), (pageScaling != null) ? pageScaling.toJsonObject() : null);

			jsonObject.put(jsonKey(typeof(BrDocumentNup), typeof(BrSerioNameAltItem<BrDocumentNup>), false), BrSerioNameAltItem<BrDocumentNup>.createJsonArray<BrDocumentNup>(getDocumentNupListWithAltItem()));
			jsonObject.put(jsonKey(typeof(BrDocumentNup), true), BrUtility.createJsonArray<BrDocumentNup>(getDocumentNupList()));

			jsonObject.put(jsonKey(typeof(BrPageOrientation), typeof(BrSerioNameAltItem<BrPageOrientation>), false), BrSerioNameAltItem<BrPageOrientation>.createJsonArray<BrPageOrientation>(getPageOrientationListWithAltItem()));
			jsonObject.put(jsonKey(typeof(BrPageOrientation), true), BrUtility.createJsonArray<BrPageOrientation>(getPageOrientationList()));

			jsonObject.put(jsonKey(typeof(BrDocumentDuplex), typeof(BrSerioNameAltItem<BrDocumentDuplex>), false), BrSerioNameAltItem<BrDocumentDuplex>.createJsonArray<BrDocumentDuplex>(getDocumentDuplexListWithAltItem()));
			jsonObject.put(jsonKey(typeof(BrDocumentDuplex), true), BrUtility.createJsonArray<BrDocumentDuplex>(getDocumentDuplexList()));

			jsonObject.put(jsonKey(typeof(BrDocumentCollate), typeof(BrSerioNameAltItem<BrDocumentCollate>), false), BrSerioNameAltItem<BrDocumentCollate>.createJsonArray<BrDocumentCollate>(getDocumentCollateListWithAltItem()));
			jsonObject.put(jsonKey(typeof(BrDocumentCollate), true), BrUtility.createJsonArray<BrDocumentCollate>(getDocumentCollateList()));

			IBrScaleCaps documentCopiesAllPage = getDocumentCopiesAllPage(null);
			jsonObject.put(jsonKey("DocumentCopiesAllPage", typeof(IBrScaleCaps), false), (documentCopiesAllPage != null) ? documentCopiesAllPage.toJsonObject() : null);

			// A null return happens only when no key was added. Callers that pass a shared object
			// can read the object directly instead.
			return jsonObject.Length > 0 ? jsonObject : null;
		}

		/// <summary>
		/// Writes media size, loader, density, contrast and duplex. When it runs after
		/// toJsonObjectPrint on the same object, the duplex pair repeats keys the print writer
		/// already added. Both writes use values built by the same getters.
		/// </summary>
		public BrJsonObject toJsonObjectScan(BrJsonObject jsonObject)
		{
			jsonObject.put(jsonKey(typeof(BrPageMediaSize), typeof(BrSerioNameAltItem<BrPageMediaSize>), false), BrSerioNameAltItem<BrPageMediaSize>.createJsonArray<BrPageMediaSize>(getPageMediaSizeListWithAltItem()));
			jsonObject.put(jsonKey(typeof(BrPageMediaSize), true), BrUtility.createJsonArray<BrPageMediaSize>(getPageMediaSizeList()));

			jsonObject.put(jsonKey(typeof(BrDocumentLoader), typeof(BrSerioNameAltItem<BrDocumentLoader>), false), BrSerioNameAltItem<BrDocumentLoader>.createJsonArray<BrDocumentLoader>(getDocumentLoaderListWithAltItem()));
			jsonObject.put(jsonKey(typeof(BrDocumentLoader), true), BrUtility.createJsonArray<BrDocumentLoader>(getDocumentLoaderList()));

			jsonObject.put(jsonKey(typeof(BrDensity), typeof(BrSerioNameAltItem<BrDensity>), false), BrSerioNameAltItem<BrDensity>.createJsonArray<BrDensity>(getDensityListWithAltItem()));
			jsonObject.put(jsonKey(typeof(BrDensity), true), BrUtility.createJsonArray<BrDensity>(getDensityList()));

			jsonObject.put(jsonKey(typeof(BrContrast), typeof(BrSerioNameAltItem<BrContrast>), false), BrSerioNameAltItem<BrContrast>.createJsonArray<BrContrast>(getContrastListWithAltItem()));
			jsonObject.put(jsonKey(typeof(BrContrast), true), BrUtility.createJsonArray<BrContrast>(getContrastList()));

			jsonObject.put(jsonKey(typeof(BrDocumentDuplex), typeof(BrSerioNameAltItem<BrDocumentDuplex>), false), BrSerioNameAltItem<BrDocumentDuplex>.createJsonArray<BrDocumentDuplex>(getDocumentDuplexListWithAltItem()));
			jsonObject.put(jsonKey(typeof(BrDocumentDuplex), true), BrUtility.createJsonArray<BrDocumentDuplex>(getDocumentDuplexList()));

			return jsonObject.Length > 0 ? jsonObject : null;
		}

		public BrJsonObject toJsonObjectImageSend(BrJsonObject jsonObject)
		{
			jsonObject.put(jsonKey(typeof(BrImageFileTransferProtocol), typeof(BrSerioNameAltItem<BrImageFileTransferProtocol>), false), BrSerioNameAltItem<BrImageFileTransferProtocol>.createJsonArray<BrImageFileTransferProtocol>(getImageFileTransferProtocolListWithAltItem()));
			jsonObject.put(jsonKey(typeof(BrImageFileTransferProtocol), true), BrUtility.createJsonArray<BrImageFileTransferProtocol>(getImageFileTransferProtocolList()));

			// Resolution is grouped per color in a sub-object, with UNKNOWN skipped. Each
			// remaining color gets an alt-item array and a plain array, keyed by the enum member
			// name from ToString, not by the table string used for the option lookup.
			BrJsonObject allPageResolution = new BrJsonObject();
			foreach (BrPageOutputColor color in BrTool.GetEnumValuesWithout<BrPageOutputColor>(BrPageOutputColor.UNKNOWN))
			{
				allPageResolution.put(jsonKey(color.ToString(), typeof(BrSerioNameAltItem<BrPageOutputColor>), false), BrSerioNameAltItem<BrPageOutputColor>.createJsonArray<BrPageResolution>(getPageResolutionListWithAltItem(color)));
				allPageResolution.put(jsonKey(color.ToString(), true), BrUtility.createJsonArray<BrPageResolution>(getPageResolutionList(color)));
			}
			// The sub-object is added even when every color fell back to the UNKNOWN-only list, so
			// the resolution key is present whenever this writer runs.
			jsonObject.put(jsonKey(typeof(BrPageResolution), null, false), allPageResolution);

			jsonObject.put(jsonKey(typeof(BrJpegQuality), typeof(BrSerioNameAltItem<BrJpegQuality>), false), BrSerioNameAltItem<BrJpegQuality>.createJsonArray<BrJpegQuality>(getJpegQualityListWithAltItem()));
			jsonObject.put(jsonKey(typeof(BrJpegQuality), true), BrUtility.createJsonArray<BrJpegQuality>(getJpegQualityList()));

			jsonObject.put(jsonKey(typeof(BrPhoenixFileType), typeof(BrSerioNameAltItem<BrPhoenixFileType>), false), BrSerioNameAltItem<BrPhoenixFileType>.createJsonArray<BrPhoenixFileType>(getFileTypeListWithAltItem()));
			jsonObject.put(jsonKey(typeof(BrPhoenixFileType), true), BrUtility.createJsonArray<BrPhoenixFileType>(getFileTypeList()));

			// PageOutputColor is written again with the same keys toJsonObjectPrint uses. This
			// keeps the colors that the resolution groups refer to in the output when this writer
			// is called on its own object.
			jsonObject.put(jsonKey(typeof(BrPageOutputColor), typeof(BrSerioNameAltItem<BrPageOutputColor>), false), BrSerioNameAltItem<BrPageOutputColor>.createJsonArray<BrPageOutputColor>(getPageOutputColorListWithAltItem()));
			jsonObject.put(jsonKey(typeof(BrPageOutputColor), true), BrUtility.createJsonArray<BrPageOutputColor>(getPageOutputColorList()));

			// As with the other writers, toJsonObject ignores this return and checks the shared
			// object itself.
			return jsonObject.Length > 0 ? jsonObject : null;
		}

	}

}

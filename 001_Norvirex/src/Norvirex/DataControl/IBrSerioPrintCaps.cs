/*
 * Declares the print capabilities as one group of getters for each print setting: output colour,
 * output quality, input bin, N-up, orientation, duplex and collate. Each of these settings has
 * three forms: a list with no arguments, a list overload taking a bool flag, and a
 * BrSerioNameAltItemList variant of the same item type. Page scaling and copy count are different,
 * because they return a single IBrScaleCaps and take a defaultValue of that same type. Through
 * IBrCapsBase, implementers also satisfy the base capability contract.
 */
using System.Collections.Generic;

namespace Norvirex.DataControl
{
    public interface IBrSerioPrintCaps : IBrCapsBase
    {
        List<BrPageOutputColor> getPageOutputColorList();
        List<BrPageOutputColor> getPageOutputColorList(bool trueIfWithoutAlternate);
        BrSerioNameAltItemList<BrPageOutputColor> getPageOutputColorListWithAltItem();
        List<BrPageOutputQuality> getPageOutputQualityList();
        List<BrPageOutputQuality> getPageOutputQualityList(bool trueIfWithoutAlternate);
        BrSerioNameAltItemList<BrPageOutputQuality> getPageOutputQualityListWithAltItem();
        List<BrDocumentInputBin> getDocumentInputBinList();
        List<BrDocumentInputBin> getDocumentInputBinList(bool trueIfWithoutAlternate);
        BrSerioNameAltItemList<BrDocumentInputBin> getDocumentInputBinListWithAltItem();
        IBrScaleCaps getPageScalingScale(IBrScaleCaps defaultValue);
        List<BrDocumentNup> getDocumentNupList();
        List<BrDocumentNup> getDocumentNupList(bool trueIfWithoutAlternate);
        BrSerioNameAltItemList<BrDocumentNup> getDocumentNupListWithAltItem();
        List<BrPageOrientation> getPageOrientationList();
            List<BrPageOrientation> getPageOrientationList(bool trueIfWithoutAlternate);
        BrSerioNameAltItemList<BrPageOrientation> getPageOrientationListWithAltItem();
        List<BrDocumentDuplex> getDocumentDuplexList();
        List<BrDocumentDuplex> getDocumentDuplexList(bool trueIfWithoutAlternate);
        BrSerioNameAltItemList<BrDocumentDuplex> getDocumentDuplexListWithAltItem();
        List<BrDocumentCollate> getDocumentCollateList();
        List<BrDocumentCollate> getDocumentCollateList(bool trueIfWithoutAlternate);
        BrSerioNameAltItemList<BrDocumentCollate> getDocumentCollateListWithAltItem();
        IBrScaleCaps getDocumentCopiesAllPage(IBrScaleCaps defaultValue);
    }
}

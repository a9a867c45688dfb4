/*
 * Declares the scan capabilities as lists of settings: document loader, density, contrast, duplex
 * and media size. Each setting has the same three forms: a list with no arguments, a list overload
 * with a bool flag, and a BrSerioNameAltItemList variant. Duplex uses BrDocumentDuplex, the same
 * type the print capabilities use.
 */
using System.Collections.Generic;

namespace Norvirex.DataControl
{
    public interface IBrSerioScanCaps : IBrCapsBase
    {
        List<BrDocumentLoader> getDocumentLoaderList();
        List<BrDocumentLoader> getDocumentLoaderList(bool trueIfWithoutAlternate);
        BrSerioNameAltItemList<BrDocumentLoader> getDocumentLoaderListWithAltItem();
        List<BrDensity> getDensityList();
        List<BrDensity> getDensityList(bool trueIfWithoutAlternate);
        BrSerioNameAltItemList<BrDensity> getDensityListWithAltItem();
        List<BrContrast> getContrastList();
        List<BrContrast> getContrastList(bool trueIfWithoutAlternate);
        BrSerioNameAltItemList<BrContrast> getContrastListWithAltItem();
        List<BrDocumentDuplex> getDocumentDuplexList();
        List<BrDocumentDuplex> getDocumentDuplexList(bool trueIfWithoutAlternate);
        BrSerioNameAltItemList<BrDocumentDuplex> getDocumentDuplexListWithAltItem();
        List<BrPageMediaSize> getPageMediaSizeList();
        List<BrPageMediaSize> getPageMediaSizeList(bool trueIfWithoutAlternate);
        BrSerioNameAltItemList<BrPageMediaSize> getPageMediaSizeListWithAltItem();
    }
}

/*
 * Declares the validations across settings that are read from the schema, plus the value type used
 * for the enlarge/reduce entries in them. Each Validation subclass supplies only Name and two item
 * names, pairing Layout with PaperSize, EnlargeReduce, NumCopies or LayoutOrientation, for its
 * Validation base to use when BrValidationGroup.Get calls its Get. All four are filled in a fixed
 * order against the same parse manager.
 */
using System.Collections.Generic;

namespace Norvirex.DataControl
{
    /// <summary>
    /// Describes one enlarge/reduce option; EnlargeReduceType says which of the other three
    /// properties is meaningful.
    /// </summary>
    public class BrEnlargeReduceValidationElement
    {
        public BrEnlargeReduceType EnlargeReduceType { get; private set; }
        public BrValueRange Ratio { get; private set; }
        public bool FitToPage { get; private set; }
        public ZenviNiaScale PaperSizeScale { get; private set; }

        /// <summary>
        /// Sets every property, so the caller chooses the type separately from which values are
        /// filled.
        /// </summary>
        public BrEnlargeReduceValidationElement(BrEnlargeReduceType enlargeReduceType, BrValueRange ratio, bool fitToPage, ZenviNiaScale paperSizeScale)
        {
            EnlargeReduceType = enlargeReduceType;
            Ratio = ratio;
            FitToPage = fitToPage;
            PaperSizeScale = paperSizeScale;
        }

        /// <summary>
        /// The single-value constructors set the type to match their argument and leave the other
        /// properties at their defaults. For example, new BrEnlargeReduceValidationElement(true)
        /// gives type FitToPage, Ratio null and FitToPage true.
        /// </summary>
        public BrEnlargeReduceValidationElement(BrValueRange ratio)
        {
            EnlargeReduceType = BrEnlargeReduceType.Ratio;
            Ratio = ratio;
        }
        public BrEnlargeReduceValidationElement(bool fitToPage)
        {
            EnlargeReduceType = BrEnlargeReduceType.FitToPage;
            FitToPage = fitToPage;
        }

        public BrEnlargeReduceValidationElement(ZenviNiaScale paperSizeScale)
        {
            EnlargeReduceType = BrEnlargeReduceType.PaperSizeScale;
            PaperSizeScale = paperSizeScale;
        }
    }

    /// <summary>
    /// Pairs the Layout items with enlarge/reduce entries, which are held as
    /// BrEnlargeReduceValidationElement values.
    /// </summary>
    public class BrLayoutAndEnlargeReduceValidation : Validation<List<BrLayout>, List<BrEnlargeReduceValidationElement>>
    {
        protected override string Name
        {
            get { return "LayoutAndEnlargeReduceValidation"; }
        }

        protected override string Items1Name
        {
            get { return "Layout"; }
        }

        protected override string Items2Name
        {
            get { return "EnlargeReduce"; }
        }
    }

    public class BrLayoutAndLayoutOrientationValidation : Validation<List<BrLayout>, List<BrLayoutOrientation>>
    {
        protected override string Name
        {
            get { return "LayoutAndLayoutOrientationValidation"; }
        }

        protected override string Items1Name
        {
            get { return "Layout"; }
        }

        protected override string Items2Name
        {
            get { return "LayoutOrientation"; }
        }
    }

    /// <summary>
    /// Here the second side is a single integer range, not a list.
    /// </summary>
    public class BrLayoutAndNumCopiesValidation : Validation<List<BrLayout>, BrValueRange>
    {
        protected override string Name
        {
            get { return "LayoutAndNumCopiesValidation"; }
        }

        protected override string Items1Name
        {
            get { return "Layout"; }
        }

        protected override string Items2Name
        {
            get { return "NumCopies"; }
        }
    }

    public class BrLayoutAndPaperSizeValidation : Validation<List<BrLayout>, List<ZenviNia>>
    {
        protected override string Name
        {
            get { return "LayoutAndPaperSizeValidation"; }
        }

        protected override string Items1Name
        {
            get { return "Layout"; }
        }

        protected override string Items2Name
        {
            get { return "PaperSize"; }
        }
    }

    /// <summary>
    /// Holds the four validations based on Layout, each replaced by a new instance on every Get.
    /// </summary>
    public class BrValidationGroup
    {
        public BrLayoutAndPaperSizeValidation LayoutAndPaperSizeValidation { get; set; }
        public BrLayoutAndEnlargeReduceValidation LayoutAndEnlargeReduceValidation { get; set; }
        public BrLayoutAndNumCopiesValidation LayoutAndNumCopiesValidation { get; set; }
        public BrLayoutAndLayoutOrientationValidation LayoutAndLayoutOrientationValidation { get; set; }

        /// <summary>
        /// If one validation's Get throws, the validations after it are left unassigned by this
        /// call.
        /// </summary>
        public void Get(RemoteCopyCapabilityParseManager parseManager)
        {
            LayoutAndPaperSizeValidation = new BrLayoutAndPaperSizeValidation();
            LayoutAndPaperSizeValidation.Get(parseManager);

            LayoutAndEnlargeReduceValidation = new BrLayoutAndEnlargeReduceValidation();
            LayoutAndEnlargeReduceValidation.Get(parseManager);

            LayoutAndNumCopiesValidation = new BrLayoutAndNumCopiesValidation();
            LayoutAndNumCopiesValidation.Get(parseManager);

            LayoutAndLayoutOrientationValidation = new BrLayoutAndLayoutOrientationValidation();
            LayoutAndLayoutOrientationValidation.Get(parseManager);
        }
    }
}

/*
 * Describes an enlarge or reduce setting in one of three modes: ratio, fit to page, or paper-size
 * scale. The full constructor sets all four properties. Each single-argument constructor sets the
 * type and its own value, which leaves the others at their default values (0, false, or the
 * default ZenviNiaScale). The setters are private, so an instance does not change after
 * construction.
 */
namespace Norvirex.DataControl
{
    public class BrEnlargeReduce
    {
        public BrEnlargeReduceType EnlargeReduceType { get; private set; }
        public int Ratio { get; private set; }
        public bool FitToPage { get; private set; }
        public ZenviNiaScale PaperSizeScale { get; private set; }
        public BrEnlargeReduce(BrEnlargeReduceType enlargeReduceType, int ratio, bool fitToPage, ZenviNiaScale paperSizeScale)
        {
            this.EnlargeReduceType = enlargeReduceType;
            this.Ratio = ratio;
            this.FitToPage = fitToPage;
            this.PaperSizeScale = paperSizeScale;
        }
        /// <summary>
        /// Ratio mode. For example new BrEnlargeReduce(150) gives type Ratio with Ratio 150 and
        /// FitToPage false.
        /// </summary>
        public BrEnlargeReduce(int ratio)
        {
            this.EnlargeReduceType = BrEnlargeReduceType.Ratio;
            this.Ratio = ratio;
        }
        public BrEnlargeReduce(bool fitToPage)
        {
            this.EnlargeReduceType = BrEnlargeReduceType.FitToPage;
            this.FitToPage = fitToPage;
        }
        public BrEnlargeReduce(ZenviNiaScale paperSizeScale)
        {
            this.EnlargeReduceType = BrEnlargeReduceType.PaperSizeScale;
            this.PaperSizeScale = paperSizeScale;
        }
    }
}

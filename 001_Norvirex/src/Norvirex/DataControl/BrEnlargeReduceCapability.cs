/*
 * Combines three sub-capabilities, Ratio, FitToPage and PaperSizeScale, into one EnlargeReduce
 * capability whose Items holds all three and whose default bundles their defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Norvirex.DataControl
{
    public class BrEnlargeReduceCapability : BrCapabilityElement<List<IPaperSizeScale>, BrEnlargeReduce>
    {
        protected override string Name
        {
            get { return "EnlargeReduce"; }
        }

        /// <summary>
        /// The three accessors pick their entry from Items by runtime type; before Get has run,
        /// Items is null and Where throws ArgumentNullException.
        /// </summary>
        public BrRatioCapability RatioCapability => (BrRatioCapability)Items.Where(e => e is BrRatioCapability).FirstOrDefault();

        public BrFitToPageCapability FitToPageCapability => (BrFitToPageCapability)Items.Where(e => e is BrFitToPageCapability).FirstOrDefault();

        public ZenviNiaScaleCapability PaperSizeScaleCapability => (ZenviNiaScaleCapability)Items.Where(e => e is ZenviNiaScaleCapability).FirstOrDefault();

        public override void Get(RemoteCopyCapabilityParseManager parseManager)
        {
            try
            {
                var ratioCapability = new BrRatioCapability();
                ratioCapability.Get(parseManager);

                var fitToPageCapability = new BrFitToPageCapability();
                fitToPageCapability.Get(parseManager);

                var paperSizeScaleCapability = new ZenviNiaScaleCapability();
                paperSizeScaleCapability.Get(parseManager);

                // The combined default always starts as the Ratio type and carries each
                // sub-capability's own default.
                DefaultValue = new BrEnlargeReduce(BrEnlargeReduceType.Ratio, ratioCapability.DefaultValue, fitToPageCapability.DefaultValue, paperSizeScaleCapability.DefaultValue);
                Items = new List<IPaperSizeScale>() { ratioCapability, fitToPageCapability, paperSizeScaleCapability };
            }
            catch
            {
                // A failure in any sub-capability is already an ArgumentException carrying its own
                // name; it is replaced here by one naming EnlargeReduce.
                throw new ArgumentException("Unsupported format. (" + Name + ")");
            }
        }
    }
}

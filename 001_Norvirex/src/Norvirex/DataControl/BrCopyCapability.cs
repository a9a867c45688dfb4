/*
 * Parses a capability schema from a stream into one object per setting, plus a group of
 * validations across settings. Get wraps the stream in a single RemoteCopyCapabilityParseManager,
 * which loads the whole XML document once and answers XPath queries with the xs prefix bound. Each
 * capability then pulls its own element from that shared manager. The capabilities are filled
 * strictly in sequence, so the first one that throws stops the rest.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace Norvirex.DataControl
{
    public class BrCopyCapability
    {
        /// <summary>
        /// Get does not assign Version; it keeps whatever the caller sets.
        /// </summary>
        public string Version { get; set; }
        public BrColorModeCapability ColorModeCapability { get; set; }
        public BrNumCopiesCapability NumCopiesCapability { get; set; }
        public BrCopyQualityCapability CopyQualityCapability { get; set; }
        public BrPaperTypeCapability PaperTypeCapability { get; set; }
        public ZenviNiaCapability PaperSizeCapability { get; set; }
        public BrEnlargeReduceCapability EnlargeReduceCapability { get; set; }
        public BrDensityCapability DensityCapability { get; set; }
        public BrRemoveBackgroundMonoCapability RemoveBackgroundMonoCapability { get; set; }
        public BrRemoveBackgroundColorCapability RemoveBackgroundColorCapability { get; set; }
        public BrLayoutCapability LayoutCapability { get; set; }
        public BrLayoutOrientationCapability LayoutOrientationCapability { get; set; }

        public BrJobFinAckUrlCapability JobFinAckUrlCapability { get; set; }
        public BrJobStatusAckUrlCapability JobStatusAckUrlCapability { get; set; }
        public BrPagePrintAckUrlCapability PagePrintAckUrlCapability { get; set; }
        public BrPageScanAckUrlCapability PageScanAckUrlCapability { get; set; }
        public BrSubCommandAckUrlCapability SubCommandAckUrlCapability { get; set; }

        public BrValidationGroup ValidationGroup { get; set; }

        public BrCopyCapability()
        {
        }

        /// <summary>
        /// Each property is replaced with a fresh instance before its Get runs. If one throws an
        /// ArgumentException, properties assigned earlier in this call hold new values, while later
        /// ones keep their previous values or null, so a failed call can leave a mix.
        /// </summary>
        public void Get(Stream capabilityStream)
        {
            // Every capability below shares this one parse manager, so the stream is read only
            // once, starting from its current position.
            var parseManager = new RemoteCopyCapabilityParseManager(capabilityStream);

            ColorModeCapability = new BrColorModeCapability();
            ColorModeCapability.Get(parseManager);

            ColorModeCapability = new BrColorModeCapability();
            ColorModeCapability.Get(parseManager);

            NumCopiesCapability = new BrNumCopiesCapability();
            NumCopiesCapability.Get(parseManager);

            CopyQualityCapability = new BrCopyQualityCapability();
            CopyQualityCapability.Get(parseManager);

            PaperTypeCapability = new BrPaperTypeCapability();
            PaperTypeCapability.Get(parseManager);

            PaperSizeCapability = new ZenviNiaCapability();
            PaperSizeCapability.Get(parseManager);

            EnlargeReduceCapability = new BrEnlargeReduceCapability();
            EnlargeReduceCapability.Get(parseManager);

            DensityCapability = new BrDensityCapability();
            DensityCapability.Get(parseManager);

            RemoveBackgroundMonoCapability = new BrRemoveBackgroundMonoCapability();
            RemoveBackgroundMonoCapability.Get(parseManager);

            RemoveBackgroundColorCapability = new BrRemoveBackgroundColorCapability();
            RemoveBackgroundColorCapability.Get(parseManager);

            LayoutCapability = new BrLayoutCapability();
            LayoutCapability.Get(parseManager);

            LayoutOrientationCapability = new BrLayoutOrientationCapability();
            LayoutOrientationCapability.Get(parseManager);

            JobFinAckUrlCapability = new BrJobFinAckUrlCapability();
            JobFinAckUrlCapability.Get(parseManager);

            JobStatusAckUrlCapability = new BrJobStatusAckUrlCapability();
            JobStatusAckUrlCapability.Get(parseManager);

            PagePrintAckUrlCapability = new BrPagePrintAckUrlCapability();
            PagePrintAckUrlCapability.Get(parseManager);

            PageScanAckUrlCapability = new BrPageScanAckUrlCapability();
            PageScanAckUrlCapability.Get(parseManager);

            SubCommandAckUrlCapability = new BrSubCommandAckUrlCapability();
            SubCommandAckUrlCapability.Get(parseManager);

            // Validations run last, after all single-setting capabilities have been read.
            ValidationGroup = new BrValidationGroup();
            ValidationGroup.Get(parseManager);
        }
    }

    public class RemoteCopyCapabilityParseManager
    {
        private readonly XmlNamespaceManager xmlNameSpaceManager;
        private XmlDocument xmlDocument = new XmlDocument();

        public RemoteCopyCapabilityParseManager(Stream capabilityStream)
        {
            xmlDocument = new XmlDocument();
            // Load reads the entire stream here, so malformed XML throws XmlException from the
            // constructor before any capability is parsed.
            xmlDocument.Load(capabilityStream);
            var nameTable = xmlDocument.NameTable;
            xmlNameSpaceManager = new XmlNamespaceManager(nameTable);
            // Binds the xs prefix to the XML Schema namespace so that queries like //xs:element
            // match schema elements. Unprefixed names in queries, such as Combination, match only
            // elements in no namespace.
            xmlNameSpaceManager.AddNamespace("xs", "http://www.w3.org/2001/XMLSchema");
        }

        public XmlNode SelectSingleNode(string xPath)
        {
            // Returns the first match or null, which is why callers chain null-conditional access
            // on the result.
            return xmlDocument.SelectSingleNode(xPath, xmlNameSpaceManager);
        }

        public IEnumerable<XmlNode> SelectNodes(string xPath)
        {
            // Cast is deferred, so the node list is walked only when the caller enumerates the
            // result.
            return xmlDocument.SelectNodes(xPath, xmlNameSpaceManager).Cast<XmlNode>();
        }
    }
}

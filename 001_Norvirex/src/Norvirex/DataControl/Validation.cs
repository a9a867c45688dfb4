/*
 * Reads one pair of related copy settings from capability XML and turns each into the set of
 * values a rule allows. Get finds the first property group under the IoCopy validation group whose
 * Logic holds properties named Items1Name and Items2Name. For each of the two, it reads the
 * operator attribute and hands it to GetItems, which picks a builder by the target type. Equal
 * rules take their values straight from the XML. Enable and NotEqual rules load the full
 * capability through the parse manager and then remove the default or the listed values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Norvirex.DataControl
{
    public abstract class Validation<T1, T2>
    {
        /// <summary>
        /// These are the operators a Property node can carry in its operator attribute, reached
        /// through operatorTypeDictionary.
        /// </summary>
        protected enum OperatorType { Enable, Equal, NotEqual };

        /// <summary>
        /// Lookup is case-sensitive. An operator string missing here throws KeyNotFoundException
        /// inside Get, which reports it as an unsupported format.
        /// </summary>
        protected static readonly Dictionary<string, OperatorType> operatorTypeDictionary = new Dictionary<string, OperatorType>()
        {
            { "enable", OperatorType.Enable },
            { "equal", OperatorType.Equal },
            { "not_equal", OperatorType.NotEqual }
        };
        protected virtual string Name => null;
        /// <summary>
        /// These default to null, and null never equals a name attribute value. A subclass that
        /// overrides neither name therefore always gets IsValid false from Get.
        /// </summary>
        protected virtual string Items1Name => null;
        protected virtual string Items2Name => null;
        public bool IsValid { get; set; } = false;
        public T1 Items1 { get; set; }
        public T2 Items2 { get; set; }

        private XmlNodeList GetPropertyList(RemoteCopyCapabilityParseManager parseManager)
        {
            // Enumerating the selected node walks its child nodes, each a candidate property
            // group. The first group whose Logic/Property list names both items is returned, and
            // later groups are not examined.
            foreach (XmlNode propertyGroupNode in parseManager.SelectSingleNode("//ValidationGroup[@name='IoCopy']"))
            {
                XmlNodeList logicNodeList = propertyGroupNode.SelectNodes("./Logic/Property");
                // A Property without a name attribute throws here, and Get turns that into an
                // ArgumentException.
                if (logicNodeList.Cast<XmlNode>().Where(e => e.Attributes.GetNamedItem("name").Value == Items1Name).Count() != 0 &&
                    logicNodeList.Cast<XmlNode>().Where(e => e.Attributes.GetNamedItem("name").Value == Items2Name).Count() != 0)
                {
                    return logicNodeList;
                }
            }
            return null;
        }

        public virtual void Get(RemoteCopyCapabilityParseManager parseManager)
        {
            try
            {
                XmlNodeList logicNodeList = GetPropertyList(parseManager);
                if (logicNodeList == null)
                {
                    IsValid = false;
                    return;
                }
                // IsValid is set before the items are parsed, so it stays true if a later step
                // throws.
                IsValid = true;
                // First takes the first Property with the matching name; any later duplicates are
                // ignored.
                XmlNode items1Node = logicNodeList.Cast<XmlNode>().Where(e => e.Attributes.GetNamedItem("name").Value == Items1Name).First();
                Items1 = GetItems<T1>(operatorTypeDictionary[items1Node.Attributes.GetNamedItem("operator").Value], items1Node, parseManager);
                XmlNode items2Node = logicNodeList.Cast<XmlNode>().Where(e => e.Attributes.GetNamedItem("name").Value == Items2Name).First();
                Items2 = GetItems<T2>(operatorTypeDictionary[items2Node.Attributes.GetNamedItem("operator").Value], items2Node, parseManager);
            }
            catch
            {
                // Every failure surfaces as this one exception, carrying only the subclass Name;
                // this includes a missing operator attribute, an unknown operator or bad values.
                // The original exception is not attached as the inner exception.
                throw new ArgumentException($"Unsupported format. ({Name})");
            }
        }

        /// <summary>
        /// Dispatches on the closed type T; the (T)(object) casts are needed because concrete lists
        /// cannot convert to T directly. Any other T falls through to the enlarge/reduce builder.
        /// Its result fails the cast unless T is List&lt;BrEnlargeReduceValidationElement&gt;.
        /// </summary>
        protected T GetItems<T>(OperatorType type, XmlNode node, RemoteCopyCapabilityParseManager parseManager)
        {
            if (typeof(T) == typeof(List<BrLayout>))
            {
                return (T)(object)GetLayoutValidation(type, node, parseManager);
            }
            else if (typeof(T) == typeof(List<ZenviNia>))
            {
                return (T)(object)GetPaperSizeValidation(type, node, parseManager);
            }
            else if (typeof(T) == typeof(List<BrLayoutOrientation>))
            {
                return (T)(object)GetLayoutOrientationValidation(type, node, parseManager);
            }
            else if (typeof(T) == typeof(BrValueRange))
            {
                return (T)(object)GetValueRangeValidation(type, node, parseManager);
            }
            return (T)(object)GetEnlargeReduceValidation(type, node, parseManager);
        }

        protected List<BrLayout> GetLayoutValidation(OperatorType type, XmlNode node, RemoteCopyCapabilityParseManager parseManager)
        {
            // For Equal, the allowed values are exactly the child elements' texts, converted
            // through the layout table. An empty child element has no FirstChild and throws.
            if (type == OperatorType.Equal)
            {
                return node.ChildNodes
                    .Cast<XmlNode>()
                    .Select(e => BrTool.ConvertStringToEnum(BrLayout.UNKNOWN, e.FirstChild.Value, BrEnumDictionaries.LayoutTable)).ToList();
            }
            // Enable and NotEqual start from the full layout capability, read from the same parse
            // manager.
            var layoutCaps = new BrLayoutCapability();
            layoutCaps.Get(parseManager);
            if (type == OperatorType.Enable)
            {
                // Enable means anything but the default: capability {A,B,C} with default A yields
                // {B,C}. List.Remove drops only the first occurrence.
                layoutCaps.Items.Remove(layoutCaps.DefaultValue);
            }
            else
            {
                var removeItemList = node.ChildNodes
                    .Cast<XmlNode>()
                    .Select(e => BrTool.ConvertStringToEnum(BrLayout.UNKNOWN, e.FirstChild.Value, BrEnumDictionaries.LayoutTable)).ToList();
                // NotEqual removes every occurrence of each listed value.
                layoutCaps.Items.RemoveAll(e => removeItemList.Contains(e));
            }
            return layoutCaps.Items;
        }
        /// <summary>
        /// Uses the same three-way logic as GetLayoutValidation, applied to paper sizes and the
        /// paper size table.
        /// </summary>
        protected List<ZenviNia> GetPaperSizeValidation(OperatorType type, XmlNode node, RemoteCopyCapabilityParseManager parseManager)
        {
            if (type == OperatorType.Equal)
            {
                return node.ChildNodes
                    .Cast<XmlNode>()
                    .Select(e => BrTool.ConvertStringToEnum(ZenviNia.UNKNOWN, e.FirstChild.Value, BrEnumDictionaries.PaperSizeTable)).ToList();
            }
            var psCaps = new ZenviNiaCapability();
            psCaps.Get(parseManager);
            if (type == OperatorType.Enable)
            {
                psCaps.Items.Remove(psCaps.DefaultValue);
            }
            else
            {
                var removeItemList = node.ChildNodes
                    .Cast<XmlNode>()
                    .Select(e => BrTool.ConvertStringToEnum(ZenviNia.UNKNOWN, e.FirstChild.Value, BrEnumDictionaries.PaperSizeTable)).ToList();
                psCaps.Items.RemoveAll(e => removeItemList.Contains(e));
            }
            return psCaps.Items;
        }

        /// <summary>
        /// Uses the same three-way logic as GetLayoutValidation, applied to layout orientations.
        /// </summary>
        protected List<BrLayoutOrientation> GetLayoutOrientationValidation(OperatorType type, XmlNode node, RemoteCopyCapabilityParseManager parseManager)
        {
            if (type == OperatorType.Equal)
            {
                return node.ChildNodes
                    .Cast<XmlNode>()
                    .Select(e => BrTool.ConvertStringToEnum(BrLayoutOrientation.UNKNOWN, e.FirstChild.Value, BrEnumDictionaries.LayoutOrientationTable)).ToList();
            }
            var layoutOrientationCaps = new BrLayoutOrientationCapability();
            layoutOrientationCaps.Get(parseManager);
            if (type == OperatorType.Enable)
            {
                layoutOrientationCaps.Items.Remove(layoutOrientationCaps.DefaultValue);
            }
            else
            {
                var removeItemList = node.ChildNodes
                   .Cast<XmlNode>()
                   .Select(e => BrTool.ConvertStringToEnum(BrLayoutOrientation.UNKNOWN, e.FirstChild.Value, BrEnumDictionaries.LayoutOrientationTable)).ToList();
                layoutOrientationCaps.Items.RemoveAll(e => removeItemList.Contains(e));
            }
            return layoutOrientationCaps.Items;
        }

        protected BrValueRange GetValueRangeValidation(OperatorType type, XmlNode node, RemoteCopyCapabilityParseManager parseManager)
        {
            if (type == OperatorType.Equal)
            {
                // valueSource is a deferred query, so Max, Min and each Contains call parse the
                // child texts again. No children makes Max throw, and a non-integer text makes
                // int.Parse throw.
                var valueSource = node.ChildNodes.Cast<XmlNode>().Select(e => int.Parse(e.FirstChild.Value));
                var valueRange = new BrValueRange(valueSource.Max(), valueSource.Min());
                // Gaps become exclusions: values 1, 2 and 5 give the range 1 to 5 with 3 and 4
                // excluded.
                for (int i = valueRange.Min; i <= valueRange.Max; i++)
                {
                    if (!valueSource.Contains(i))
                    {
                        valueRange.ExcludedValueList.Add(i);
                    }
                }
                return valueRange;
            }
            // Enable and NotEqual keep the bounds of the number-of-copies capability and only add
            // exclusions to it.
            var copiesCaps = new BrNumCopiesCapability();
            copiesCaps.Get(parseManager);
            if (type == OperatorType.Enable)
            {
                // Enable excludes only the default copy count, while NotEqual excludes each listed
                // number.
                copiesCaps.Items.ExcludedValueList.Add(copiesCaps.DefaultValue);
            }
            else
            {
                var valueSource = node.ChildNodes.Cast<XmlNode>().Select(e => int.Parse(e.FirstChild.Value));
                copiesCaps.Items.ExcludedValueList.AddRange(valueSource);
            }
            return copiesCaps.Items;
        }

        protected List<BrEnlargeReduceValidationElement> GetEnlargeReduceValidation(OperatorType type, XmlNode node, RemoteCopyCapabilityParseManager parseManager)
        {
            // Only Enable is handled here; Equal and NotEqual both throw.
            if (type == OperatorType.Equal)
            {
                throw new ArgumentException("Unsupported format.");
            }
            else if (type == OperatorType.Enable)
            {
                var erCaps = new BrEnlargeReduceCapability();
                erCaps.Get(parseManager);
                // Builds one ratio element whose range excludes the default ratio. It is followed
                // by one element per fit-to-page option and then one per paper-size scale option,
                // each set without its default.
                var verList = new List<BrEnlargeReduceValidationElement>();
                erCaps.RatioCapability.Items.ExcludedValueList.Add(erCaps.RatioCapability.DefaultValue);
                verList.Add(new BrEnlargeReduceValidationElement(erCaps.RatioCapability.Items));
                erCaps.FitToPageCapability.Items.Remove(erCaps.FitToPageCapability.DefaultValue);
                verList.AddRange(erCaps.FitToPageCapability.Items.Select(e => new BrEnlargeReduceValidationElement(e)));
                erCaps.PaperSizeScaleCapability.Items.Remove(erCaps.PaperSizeScaleCapability.DefaultValue);
                verList.AddRange(erCaps.PaperSizeScaleCapability.Items.Select(e => new BrEnlargeReduceValidationElement(e)));
                return verList;
            }
            throw new ArgumentException("Unsupported format.");
        }
    }
}

/*
 * Base for the parameter classes, holding an __any list of extra XML content, an INVALID value of
 * -1 and a placeholder URL; toJsonObject creates the JSON object that subclasses extend with their
 * own keys.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    public class BrIoBase
    {
        public static int INVALID = -1;
        protected const string DUMMY_URL = "http://localhost";

        [XmlElement("__any")]
        public List<object> __any
        {
            get;
            set;
        }

        public virtual BrJsonObject toJsonObject()
        {
            BrJsonObject h = new BrJsonObject();
            h.put("__any",__any);
            return h;
        }

    }
}

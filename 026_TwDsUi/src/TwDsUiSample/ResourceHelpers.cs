/*
 * Enum members carry a resource key or a numeric id in attributes, and extension methods read
 * these back by reflection. Descriptor builds a resolution menu key from a number and passes it to
 * the resource loader.
 */
using System;
using System.Linq;

namespace TwDsUiSample
{
    public class ResourceAttribute : System.Attribute
    {
        public ResourceAttribute(string key, int id=0)
        {
            Key = key;
        }

        public string Key { get; }
    } 
    public class MappingIdAttribute : System.Attribute
    {
        public MappingIdAttribute(int id=0)
        {
            Id = id;
        }

        public int Id { get; }
    }

    /// <summary> Class for getting resource key from enum. </summary>
    static class AttributeLoader{
        public static string ResourceKey<EnumType>(this EnumType e)
        {
            return GetAttribute<EnumType,ResourceAttribute>(e).Key;
        }
        public static int MappingId<EnumType>(this EnumType e)
        {
            return GetAttribute<EnumType,MappingIdAttribute>(e).Id;
        }
        private static AttriType GetAttribute<EnumType,AttriType>(EnumType e)
        {
            // Finds the field named by the value's ToString(), so the value must be a named member
            // with exactly one attribute of this type; Single throws otherwise.
            return (AttriType)e.GetType().GetField(e.ToString()).GetCustomAttributes(false).Single(x=>x is AttriType);
        }
    }

    /// <summary> Class for getting resource string </summary>
    static class Descriptor{
        /// <summary> Resolution </summary>
        public static string Resolution(uint resolution)
        {
            // The "G" format gives the plain decimal, so 300 yields the key MENU_RESO_300.
            return TwDsUi.ResourceLoader.Load("MENU_RESO_" + resolution.ToString("G"));
        }
    }
}

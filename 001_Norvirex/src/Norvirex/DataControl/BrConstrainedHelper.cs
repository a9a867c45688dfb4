/*
 * Walks XML-serializable object graphs by reflection to do two jobs keyed on a string property
 * marked [XmlAttribute("constrained")]. removeConstrainedNodes prunes every object whose
 * constrained value is in a caller's list. A matching object held in a list property is removed
 * from the list, one held in a plain property is set to null, and a matching root comes back as
 * null. updateChild pushes constrained values downward, filling each empty constrained property
 * with the nearest ancestor's value. Both walks descend only through properties that carry some
 * System.Xml.Serialization attribute, and they share no state apart from the fixed key list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
	/// <summary>
	/// XML中の、constrainedタグ以下の要素を取得するクラスです。
	/// constrainedタグの付いた要素の直下の、要素に
	/// constrainedタグが付いているかどうかを調べます。
	/// 
	/// (ex.
	/// <notInsert value="SettingOut">
	/// 	<refParam channel="1" valueType="vin" />
	/// </notInsert>
	/// )
	/// </summary>
	public class BrConstrainedHelper 
	{
		/// <summary>
		/// Attribute names that mark a property as the constrained value; they are compared against
		/// the positional name argument of XmlAttributeAttribute.
		/// </summary>
		private static List<string> CONSTRAINED_KEYS = new List<string>(new string[] { "constrained" });

		/// <summary>
		/// Reflection failures (ArgumentException, MemberAccessException) are rewrapped as
		/// BrIllegalFormatException, while a BrIllegalFormatException thrown inside passes through
		/// unchanged. The tree is edited in place, and the result is the node itself, or null when
		/// the root is constrained.
		/// </summary>
		public static T removeConstrainedNodes<T>(T node, List<string> constrainedValueList) where T : class
		{
			try 
			{
				return doRemoveConstrainedNodes<T>(node, constrainedValueList);
			} 
			catch(ArgumentException e) 
			{
				throw new BrIllegalFormatException(e);
			} 
			catch(MemberAccessException e) 
			{
				throw new BrIllegalFormatException(e);
			}
		}

		private static T doRemoveConstrainedNodes<T>(T node, List<string> constrainedValueList) where T : class
		{
			if (node == null) {
				return node;
			}
			// Arrays are refused, since a fixed-size array cannot drop elements; lists are pruned
			// in place and come back as the same instance.
			if (node.GetType ().IsArray) {
				throw new BrIllegalFormatException ("not supported type");
			} else if (node is System.Collections.IList) {
				removeHaveConstrainedCollection ((System.Collections.IList)node, constrainedValueList);
				return node;
			} else {
				// A constrained object returns null so the caller can drop it, and its own
				// children are not visited.
				if (isConstrained (node, constrainedValueList)) {
					return null;
				} else {
					foreach (PropertyInfo field in getAllPropertyInfo(node))
					{
						// Only XML-serialized properties are followed. Strings and boxed values
						// have no such properties, so the recursive call returns the same
						// reference and no write-back happens.
						if (HasXmlAttribute(field)) {
							object o = field.GetValue (node);
							if (o != null) {
								object po = doRemoveConstrainedNodes(o, constrainedValueList);
								// Writing back only on change means unconstrained values are never
								// reassigned; a constrained child is replaced with null.
								if (po != o) {
									field.SetValue (node, po);
								}
							}
						}
					}
					return node;
				}
			}
		}

        private static PropertyInfo[] getAllPropertyInfo<T>(T node)
            where T : class
        {
            List<PropertyInfo> fieldList = new List<PropertyInfo>();
            getAllPropertyInfo(fieldList, node.GetType());
            return fieldList.ToArray();
        }

        private static List<PropertyInfo> getAllPropertyInfo(List<PropertyInfo> fieldList, Type clazz)
        {
            if (clazz == null)
            {
                return fieldList;
            }
            // Adds this level's runtime properties, then recurses into the base type until
            // BaseType is null, which happens after System.Object.
            fieldList.AddRange(System.Reflection.IntrospectionExtensions.GetTypeInfo(clazz).GetRuntimeProperties());
            getAllPropertyInfo(fieldList, System.Reflection.IntrospectionExtensions.GetTypeInfo(clazz).BaseType);
            return fieldList;
        }

        private static int removeHaveConstrainedCollection(System.Collections.IList col, List<string> constrainedValueList) {
			List<object> remList = new List<object> ();
			int num = 0;
			// Removals are gathered first and applied after the loop, since changing a List<T>
			// while enumerating it throws InvalidOperationException.
			foreach (object obj in col) 
            {
				object pobj = doRemoveConstrainedNodes (obj, constrainedValueList);
				if (pobj == null) {
					remList.Add (obj);
					num++;
				} else if (pobj != obj) {
					throw new BrIllegalFormatException ("not supported type");
				}
			}
			foreach (object obj in remList) 
            {
				// IList.Remove drops the first equal element on each call, so an object listed
				// twice is queued twice and removed twice.
				col.Remove (obj);
			}
			return num;
		}

        /// <summary>
        /// Returns the first attribute whose type is exactly type (subclasses do not match), or
        /// null if there is none.
        /// </summary>
        private static CustomAttributeData GetSpecifiedAttributeData(System.Collections.Generic.IEnumerable<CustomAttributeData> attrs, Type type)
        {
            CustomAttributeData ret = null;
            if (attrs != null)
            {
                foreach (CustomAttributeData attr in attrs)
                {
                    if (attr.AttributeType == type)
                    {
                        ret = attr;
                        break;
                    }
                }
            }
            return ret;
        }

        private static bool GetSpecifiedArgument(System.Collections.Generic.IList<CustomAttributeNamedArgument> args, string name, out CustomAttributeTypedArgument item)
        {
            foreach (CustomAttributeNamedArgument attr in args)
            {
                if (name.Equals(attr.MemberName))
                {
                    item = attr.TypedValue;
                    return true;
                }
            }
            item = default(CustomAttributeTypedArgument);
            return false;
        }

		private static bool IsMatchedAttribute(System.Collections.Generic.IList<CustomAttributeTypedArgument> list, List<string> attrNames)
		{
			foreach (CustomAttributeTypedArgument attr in list) 
			{
				// Only string-typed constructor arguments are compared, so
				// [XmlAttribute("constrained")] matches, while a name given through the named
				// AttributeName setting is not seen.
				if (attr.ArgumentType.Equals(typeof(string)) && attrNames.Contains((string)attr.Value)) 
				{
					return true;
				}
			}
			return false;
		}

		private static Boolean isConstrained(object obj, List<string> constrainedValueList)
        {
            // A null list disables pruning, because then nothing counts as constrained.
            if (obj == null || constrainedValueList == null)
            {
                return false;
            }
            // Any constrained string property whose value is in the list makes the object
            // constrained; other properties are ignored.
            foreach (PropertyInfo field in obj.GetType().GetTypeInfo().GetRuntimeProperties())
            {
                CustomAttributeData attr = GetSpecifiedAttributeData(field.CustomAttributes, typeof(XmlAttributeAttribute));
                if (attr != null && IsMatchedAttribute(attr.ConstructorArguments, CONSTRAINED_KEYS))
                {
                    if (field.PropertyType.Equals(typeof(String)))
                    {
                        string annon;
                        annon = (string)field.GetValue(obj);
                        // Example: a property [XmlAttribute("constrained")] holding "SettingOut",
                        // checked against the list {"SettingOut"}, returns true. A null or empty
                        // value never matches, even if the list contains "".
                        if (annon != null && !"".Equals(annon))
                        {
                            if (constrainedValueList.Contains(annon))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
		/// XML情報を更新するメソッドです。
		/// 
		/// フィールドに@XmlAttribute(constrained = ...)が
		/// 含まれた場合には、そのフィールドの値をそのままxmlタグの
		/// constrained属性値とします。
		/// @XmlAttributeが含まれないフィールドの場合は、XmlTagで囲まれている
		/// フィールドの値をそのままxmlタグのconstrained属性値とします。
		/// </summary>
		public static void updateChild(object obj){
            // Starts with no inherited value, so a root object whose constrained property is ""
            // has it set to null.
            updateChild(obj, null);
        }

        private static void updateChild(object obj, string parentConstrainedMaybeNull)
        {
            if (obj == null) {
				return;
			}
			try {
				// The value this object ends up with becomes the inherited value for every child
				// reached below it.
				string constrained = update(obj, parentConstrainedMaybeNull);
                foreach (PropertyInfo field in obj.GetType().GetTypeInfo().GetRuntimeProperties())
                {
                    if (HasXmlAttribute(field))
                    {
                        object o = field.GetValue(obj);
                        if (o != null)
                        {
                            // Arrays and other lists are walked element by element, and each
                            // element, not the collection, receives the inherited value.
                            if (o.GetType().IsArray)
                            {
                                // Arrays are walked through IList, so arrays of value types are
                                // handled as well.
                                foreach (object child in (System.Collections.IList)o)
                                {
                                    updateChild(child, constrained);
                                }
                            }
                            else if (o is System.Collections.IList)
                            {
                                foreach (object child in (System.Collections.IList)o)
                                {
                                    updateChild(child, constrained);
                                }

                            }
                            else
                            {
                                updateChild(o, constrained);
                            }
                        }
                    }
                }
            }
            catch (ArgumentException e){
				var message = e.Message;
			}
			catch (MemberAccessException e) {
				var message = e.Message;
			}
		}

        private static Boolean HasXmlAttribute(PropertyInfo propertyInfo)
        {
            // True for any attribute from System.Xml.Serialization, such as XmlElement, XmlArray
            // or XmlAttribute.
            return propertyInfo.CustomAttributes.Any(
                customAttributeData => customAttributeData.AttributeType.Namespace == "System.Xml.Serialization");
        }

		/// <summary>
		/// Example: with a parent value of "A", a child whose constrained property is "" is set to
		/// "A" and returns "A". A child holding "B" keeps it and returns "B", so its own children
		/// inherit "B". An object with no constrained string property returns the parent's value
		/// untouched.
		/// </summary>
		private static string update(object obj, string parentConstrainedMaybeNull) {
			if (obj == null) {
				return parentConstrainedMaybeNull;
			}
            string constrained = parentConstrainedMaybeNull;
            PropertyInfo[] fields = getAllHierarchyDeclaredPropertyInfos(obj);
            foreach (PropertyInfo field in fields)
            {
                CustomAttributeData attr = GetSpecifiedAttributeData(field.CustomAttributes, typeof(XmlAttributeAttribute));
                if (attr != null && IsMatchedAttribute(attr.ConstructorArguments, CONSTRAINED_KEYS))
                {
                    if (field.PropertyType.Equals(typeof(String)))
                    {
                        string annon = (string)field.GetValue(obj);
                        if (String.IsNullOrEmpty(annon))
                        {
                            field.SetValue(obj, constrained);
                            // Only the first constrained string property in the hierarchy list is
                            // used, and properties visible on the derived type come before those
                            // added from base types.
                            break;
                        }
                        else
                        {
                            constrained = annon;
                            break;
                        }
                    }
                }
            }
            return constrained;

        }

        private static PropertyInfo[] getAllHierarchyDeclaredPropertyInfos(object obj)
        {
            List<PropertyInfo> list = new List<PropertyInfo>();
            getAllHierarchyDeclaredPropertyInfos(list, obj.GetType());
            return list.ToArray();
        }

        private static void getAllHierarchyDeclaredPropertyInfos(List<PropertyInfo> list, Type clazz)
        {
            list.AddRange(System.Reflection.IntrospectionExtensions.GetTypeInfo(clazz).GetRuntimeProperties());
            Type superclazz = System.Reflection.IntrospectionExtensions.GetTypeInfo(clazz).BaseType;
            if (superclazz != null)
            {
                getAllHierarchyDeclaredPropertyInfos(list, superclazz);
            }
        }
    }
}

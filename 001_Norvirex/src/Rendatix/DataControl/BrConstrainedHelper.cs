/*
 * Walks an object tree built for XML serialization by reflection, following only properties that
 * carry an attribute from System.Xml.Serialization. removeConstrainedNodes prunes the tree. Any
 * object whose string property marked [XmlAttribute("constrained")] holds a value from the
 * caller's list is cut out, either by setting the parent property to null or by removing it from
 * its IList. updateChild fills values downward. A node whose constrained property is null or empty
 * takes the nearest ancestor's value, and a non-empty value becomes the one handed to its
 * descendants. Both walks recurse through the private helpers and share no state between calls
 * except the fixed key list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;

namespace Rendatix.DataControl
{
    /// <summary>
    /// constrained属性をもつ属性とそのノードを反映するユーティリティクラス。
    /// constrainedが見つからなかったら直下の値を返却するメソッド。
    /// </summary>
    /// <remarks>
    /// 正しく反射できないと認められるときにはBrIllegalFormatExceptionを投げる。
    /// 同上場合にもし既存の呼び出し元で問題を発生しないようにRuntimeExceptionでなくしている。
    /// </remarks>
    public class BrConstrainedHelper
    {
        /// <summary>
        /// Positional constructor arguments of XmlAttribute that mark the constrained property. A
        /// property matches only when its attribute was written as [XmlAttribute("constrained")].
        /// </summary>
        private static List<string> CONSTRAINED_KEYS = new List<string>() { "constrained" };

        /// <summary>
        /// to handle the constrained nodes
        /// on the specified value of the constrainedValueList
        /// </summary>
        /// <typeparam name="T">type of the node</typeparam>
        /// <param name="node">the parent node of a constrained, must be not null.</param>
        /// <param name="constrainedValueList">Will remove consrained node if included in this cvlist. Nullable. notnull empty list means to remove all of constrained nodes.</param>
        /// <returns>元のオブジェクトがあればそのオブジェクトを返し、それ以外はnullを返却する
        /// or actually removed node.</returns>
        /// <exception cref="BrIllegalFormatException">ジェネリクスT </exception>
        public static T removeConstrainedNodes<T>(T node, List<string> constrainedValueList) where T : class
        {
            // Reflection errors of the two kinds caught here surface as BrIllegalFormatException.
            // A BrIllegalFormatException raised by the walk itself, such as for an array, passes
            // through unwrapped.
            try
            {
                return doRemoveConstrainedNodes(node, constrainedValueList);
            }
            catch (ArgumentException ae)
            { // adapt this exception type to RuntimeException because supporting existed caller.
                throw new BrIllegalFormatException(ae);
            }
            catch (MemberAccessException mae)
            {// adapted
                throw new BrIllegalFormatException(mae);
            }
        }

        private static T doRemoveConstrainedNodes<T>(T node, List<string> constrainedValueList) where T : class
        {
            // A null node yields null. When the node is an entry of a collection, that null then
            // marks it for removal.
            if (node == null)
            {
                return node;
            }
            // Arrays are checked before the IList test because an array also implements IList, and
            // IList.Remove on an array throws NotSupportedException.
            if (node.GetType().IsArray)
            {//this implementation cannot support this type of the collection.
                throw new BrIllegalFormatException("not supported type");
            }
            // Lists are pruned in place and the same instance is returned, so the parent never
            // replaces its reference to the list.
            if (node is System.Collections.IList)
            {//update each node
                removeHaveConstrainedCollection(node as System.Collections.IList, constrainedValueList);
                return node;
            }
            // Returning null tells the caller to drop this node: the property walk sets its
            // property to null, and the collection walk removes it from the list.
            if (isConstrained(node, constrainedValueList))
            {
                //XMLの要素から除去する
                return default(T);
            }
            // Properties are listed for the runtime type and for every base type, so an inherited
            // property can appear more than once. A repeat visit finds its subtree already pruned
            // and changes nothing.
            foreach (PropertyInfo field in getAllPropertyInfo(node))
            {
                // Only properties carrying some System.Xml.Serialization attribute are followed;
                // all other properties are never read.
                if (HasXmlAttribute(field))
                {
                    object fieldValue = field.GetValue(node);
                    if (fieldValue != null)
                    {
                        Object updatedChildTree = doRemoveConstrainedNodes(fieldValue, constrainedValueList);
                        // The recursion returns either the same child or null. A difference here
                        // therefore means the child itself was constrained, and the property is
                        // cleared.
                        if (updatedChildTree != fieldValue)
                        {//もし更新した場合、上のノードを更新
                            field.SetValue(node, updatedChildTree);//ここでコレクション以外を更新
                        }
                    }
                }
            }
            return node;
        }

        /// <summary>
        /// Collects properties from the object's runtime type up through System.Object; the walk
        /// above handles the duplicates this produces.
        /// </summary>
        private static PropertyInfo[] getAllPropertyInfo<T>(T node) where T : class
        {
            System.Collections.Generic.List<PropertyInfo> fieldList = new System.Collections.Generic.List<PropertyInfo>();
            getAllPropertyInfo(fieldList, node.GetType());
            return fieldList.ToArray();
        }

        private static List<PropertyInfo> getAllPropertyInfo(List<PropertyInfo> fieldList, Type clazz)
        {
            if (clazz == null)
            {
                return fieldList;
            }
            //  // protectedは継承先に存在/ パブリックは下側で重複含む。
            IEnumerable<PropertyInfo> info = clazz.GetRuntimeProperties();
            // GetRuntimeProperties already includes inherited public properties, so adding the
            // base type's list again repeats them.
            fieldList.AddRange(info);
            // Recursion stops after System.Object, whose BaseType is null.
            getAllPropertyInfo(fieldList, clazz.GetTypeInfo().BaseType);
            return fieldList;
        }

        /// <summary>
        /// Returns the number of elements removed. Each element is first pruned recursively, so a
        /// kept element may still lose constrained descendants.
        /// </summary>
        private static int removeHaveConstrainedCollection(System.Collections.IList col, List<string> constrainedValueList)
        {//constrainedを持つ子ノードが存在する場合コレクションから要素を削除
            int removedcount = 0;
            // Removals are collected and applied after the loop, because changing a List<T> while
            // enumerating it makes the enumerator throw InvalidOperationException.
            List<Object> toBeRemoved = new List<object>();

            foreach (var child in col)
            {
                Object updatedChild = doRemoveConstrainedNodes(child, constrainedValueList);
                // Null entries already present in the list also land here and are removed.
                if (updatedChild == null)
                {
                    toBeRemoved.Add(child);
                    removedcount++;
                }
                else
                {
                    if (updatedChild != child)
                    {
                        throw new BrIllegalFormatException("not supported type");
                    }
                }
            }
            foreach (Object child in toBeRemoved)
            {
                    // IList.Remove deletes the first entry equal to child, so each recorded entry
                    // removes exactly one element.
                    col.Remove(child);
            }
            return removedcount;
        }

        /// <summary>
        /// Returns the first attribute whose type is exactly the given type, or null when none is
        /// present or attrs is null. A subclass of that attribute type does not match.
        /// </summary>
        private static CustomAttributeData GetSpecifiedAttributeData(IEnumerable<CustomAttributeData> attrs, Type type)
        {
            CustomAttributeData result = null;
            if (attrs != null)
            {
                foreach (var v in attrs)
                {
                    if (v.AttributeType == type)
                    { //ここで、XmlAttributeじゃないものをはじくこともできる。
                        result = v;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Attributeを取得します。
        /// </summary>
        /// <param name="args">args</param>
        /// <param name="name">name</param>
        /// <param name="item">item</param>
        /// <returns>true:取得する／false:取得しない</returns>
        private static Boolean GetSpecifiedArgument(IList<CustomAttributeNamedArgument> args, String name, out CustomAttributeTypedArgument item)
        {
            // Looks up a named argument, such as AttributeName in [XmlAttribute(AttributeName =
            // "x")], by exact member name. When it is absent, item is a default
            // CustomAttributeTypedArgument and the result is false.
            foreach (var v in args)
            {
                if (name.Equals(v.MemberName))
                {
                    item = v.TypedValue;
                    return true;
                }
            }
            item = new CustomAttributeTypedArgument();

            return false;
        }


        /// <summary>
        /// Only positional string arguments are compared. [XmlAttribute("constrained")] matches,
        /// while [XmlAttribute(AttributeName = "constrained")] puts the name in a named argument
        /// and does not match.
        /// </summary>
        private static bool IsMatchedAttribute(IList<CustomAttributeTypedArgument> list, List<string> attrNames)
        {
            foreach (var v in list)
            {//ConstructorArgumentはstringで固定。
                if (v.ArgumentType.Equals(typeof(string)))
                {
                    if (attrNames.Contains(v.Value))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Example: a node with [XmlAttribute("constrained")] string C holding "fax", checked
        /// against the list {"fax", "scan"}, is constrained. It is not constrained when C is null
        /// or empty, when the list is null, or when the list is empty, because Contains then never
        /// matches.
        /// </summary>
        private static bool isConstrained(object obj, List<string> constrainedValueList)
        {
            if (obj == null || constrainedValueList == null)
            {
                return false;
            }
            foreach (PropertyInfo v in obj.GetType().GetRuntimeProperties())
            {
                CustomAttributeData attr = GetSpecifiedAttributeData(v.CustomAttributes, typeof(XmlAttributeAttribute));
                if (attr != null)
                {
                    if (IsMatchedAttribute(attr.ConstructorArguments, CONSTRAINED_KEYS))
                    {
                        // A property marked constrained whose type is not string is ignored.
                        if (v.PropertyType.Equals(typeof(string)))
                        {
                            String o = (String)v.GetValue(obj);
                            //constrainedの属性でかつ許容値の範囲にあれば、ノードを削除対象とする
                            if (!string.IsNullOrEmpty(o) && constrainedValueList.Contains(o))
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
        /// to update the tree, that is, do referring on the node on its descendant that has constrained
        /// </summary>
        /// <param name="obj">must be not null</param>
        /// <exception cref="BrIllegalFormatException">ジェネリクスT </exception>
        public static void updateChild(Object obj)
        {
            // Starts with no inherited value, so a root whose constrained property is empty is set
            // to null.
            updateChild(obj, null);
        }

        private static void updateChild(Object obj, string parentConstrainedMaybeNull)
        {
            if (obj == null)
            {
                return;
            }
            // A reflection failure, such as SetValue on a constrained property that has no setter,
            // silently ends this node's walk; the parent carries on with its other properties.
            try
            {
                // update runs first so that this node's own property is filled before its
                // effective value is passed to the children.
                string currentNodeConstrainedOrNull = update(obj, parentConstrainedMaybeNull);
                foreach (PropertyInfo v in obj.GetType().GetRuntimeProperties())
                {
                    if (HasXmlAttribute(v))
                    {//属性：XmlAttributeのついたconstrainedプロパティ以外を処理したい
                        object objvalue = v.GetValue(obj);
                        if (objvalue == null)
                        {
                            continue;
                        }
                        // Arrays are walked here, unlike in removeConstrainedNodes, because
                        // nothing is removed from them.
                        if (objvalue.GetType().IsArray)
                        {
                            // The value is enumerated as Array, so arrays of value types are
                            // walked too, with each element boxed.
                            foreach (var child in (objvalue as Array))
                            {
                                updateChild(child, currentNodeConstrainedOrNull);
                            }
                        }
                        else if (objvalue is IList)
                        {
                            foreach (var child in (objvalue as IList))
                            {
                                updateChild(child, currentNodeConstrainedOrNull);
                            }
                        }
                        else
                        {
                            // A string property with an XML attribute, including the constrained
                            // property itself, is also visited. A string has no XML-attributed
                            // properties, so that visit does nothing.
                            updateChild(objvalue, currentNodeConstrainedOrNull);
                        }
                    }
                }
            }
            catch (ArgumentException)
            { // for RuntimeExceptione
            }
            catch (MemberAccessException)
            {// for RuntimeExceptione
            }
        }

        /// <summary>
        /// True for any attribute from System.Xml.Serialization, for example XmlElement, XmlArray,
        /// XmlAttribute, and XmlIgnore as well.
        /// </summary>
        private static bool HasXmlAttribute(PropertyInfo propertyInfo)
        {
            return propertyInfo.CustomAttributes.Any(customAttributeData =>
            customAttributeData.AttributeType.Namespace == "System.Xml.Serialization");
        }

        /// <summary>
        /// Returns the value to pass to this node's children. Example: called with "fax" on a node
        /// whose constrained property is empty, it sets the property to "fax" and returns "fax". If
        /// the property holds "scan", it is left alone and "scan" is returned. A node without such
        /// a property returns "fax" unchanged.
        /// </summary>
        private static string update(Object obj, string parentConstrainedMaybeNull)
        {
            if (obj == null)
            {
                return parentConstrainedMaybeNull;
            }

            PropertyInfo[] fieldList = getAllHierarchyDeclaredPropertyInfos(obj);

            string currentNodeConstrainedOrNull = parentConstrainedMaybeNull;

            foreach (PropertyInfo field in fieldList)
            {
                CustomAttributeData attr = GetSpecifiedAttributeData(field.CustomAttributes, typeof(XmlAttributeAttribute));
                if (attr != null)
                {
                    if (IsMatchedAttribute(attr.ConstructorArguments, CONSTRAINED_KEYS))
                    {
                        if (field.PropertyType.Equals(typeof(string)))
                        {//決め打ち
                            string o = (string)field.GetValue(obj);
                            if (string.IsNullOrEmpty(o))
                            {
                                //だったら、継承する
                                field.SetValue(obj, currentNodeConstrainedOrNull);
                                // Only the first matching property counts, so a repeated entry
                                // from the base-type pass is not handled again.
                                break;
                            }
                            else
                            {
                                //ならばそちらを選ぶ
                                currentNodeConstrainedOrNull = o;
                                break;
                            }
                        }
                    }
                }
            }
            return currentNodeConstrainedOrNull;
        }

        private static PropertyInfo[] getAllHierarchyDeclaredPropertyInfos(Object obj)
        {
            System.Collections.Generic.List<PropertyInfo> fieldList = new System.Collections.Generic.List<PropertyInfo>();
            getAllHierarchyDeclaredPropertyInfos(fieldList, obj.GetType());
            return fieldList.ToArray();
        }

        /// <summary>
        /// Same listing as getAllPropertyInfo. The caller always passes a non-null runtime type,
        /// and recursion ends at System.Object, whose BaseType is null.
        /// </summary>
        private static void getAllHierarchyDeclaredPropertyInfos(List<PropertyInfo> list, Type clazz)
        {
            list.AddRange(clazz.GetRuntimeProperties());
            Type superClass = clazz.GetTypeInfo().BaseType;
            if (superClass != null)
            {
                getAllHierarchyDeclaredPropertyInfos(list, superClass);
            }
        }
    }
}

/*
 * Shared vCard fields: id, name and sort string. The setters return T, which allows fluent
 * chaining when T is the implementing type.
 */
using System;

namespace Norvirex.DataControl
{
    public interface IBrVcardBase<T>
    {
        int getId();
        T setId(int id);
        string getName(String defaultName);
        T setName(String name);
        String getSortString(String defaultRubi);
        T setSortString(string newRubi);
    }
}

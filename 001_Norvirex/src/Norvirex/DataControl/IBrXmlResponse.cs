/*
 * Pairs a success flag with an exception for XML responses, and declares a name-string accessor.
 */
using System;

namespace Norvirex.DataControl
{
    public interface IBrXmlResponse
    {
        bool isSuccess();
        Exception getException();
    }
    public interface IStringName
    {
        string getNameString();
    }
}

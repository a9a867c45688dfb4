/*
 * Defines the CharRecode enum with four named values and no explicit numbers.
 */
namespace ZenreNia
{
    public enum CharRecode
{
    Mbs,
    Utf8,
    Shitfjis,
    Latin1
};
}

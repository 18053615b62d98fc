/*
 * One-member enums naming a settings category and a setting key.
 */
namespace VirtualPrinter.Admin
{
    internal enum AdvancedSettingCategory
    {
        Product
    }

    internal enum AdvancedSettingKey
    {
        RunToolOnLogon
    }
}

using System;
using System.Collections.Generic;
using TwoFactor.Common;

namespace TwoFactor.Admin
{
    /// <summary>
    /// Base class for representing an advanced setting of a given category.
    /// </summary>
    internal abstract class AdvancedSetting
    {
        /// <summary>
        /// The category of the setting.
        /// </summary>
        protected AdvancedSettingCategory Category { get; private set; }
        /// <summary>
        /// The registry key of the setting.
        /// </summary>
        protected AdvancedSettingKey Key { get; private set; }

        /// <summary>
        /// The title of the setting.
        /// </summary>
        internal string Title { get; private set; }
        /// <summary>
        /// The description of the setting.
        /// </summary>
        internal string Description { get; private set; }
        /// <summary>
        /// The setting's value.
        /// </summary>
        internal string Value { get; set; }

        /// <summary>
        /// Creates a new <see cref="AdvancedSetting"/>.
        /// </summary>
        /// <param name="category">
        /// The category of the setting.
        /// </param>
        /// <param name="key">
        /// The key of the setting.
        /// </param>
        /// <param name="title">
        /// The title of the setting.
        /// </param>
        /// <param name="description">
        /// The description of the setting.
        /// </param>
        /// <param name="value">
        /// The setting's value.
        /// </param>
        internal AdvancedSetting(
            AdvancedSettingCategory category,
            AdvancedSettingKey key,
            string title,
            string description,
            string value
        )
        {
            // Only the title is required. Description and value may be null or empty.
            if (string.IsNullOrEmpty(title))
            {
                throw new ArgumentException("title is null or empty");
            }

            Category = category;
            Key = key;
            Title = title;
            Description = description;
            Value = value;
        }

        /// <summary>
        /// Returns the settings belonging to the given <paramref name="category"/>.
        /// </summary>
        /// <param name="category">
        /// The category of the settings of interest.
        /// </param>
        /// <returns>
        /// All settings of the specified categories.
        /// </returns>
        internal static List<AdvancedSetting> GetSettings(
            AdvancedSettingCategory category
        )
        {
            // This empty list is always either replaced or abandoned by the exception below.
            // Product is the only category handled.
            List<AdvancedSetting> settings = new List<AdvancedSetting>();
            switch (category)
            {
                case AdvancedSettingCategory.Product:
                    settings = GetProductSettings();
                    break;

                default:
                    throw new ArgumentException(
                        "Unknown settings category '" + category + "'"
                    );
            }
            return settings;
        }

        /// <summary>
        /// Returns the 2FA product settings.
        /// </summary>
        /// <returns>
        /// All settings specific to the 2FA product.
        /// </returns>
        private static List<AdvancedSetting> GetProductSettings()
        {
            List<AdvancedSetting> settings = new List<AdvancedSetting>();
            // Current values are read through this instance, while Save writes through the static
            // setters.
            TwoFactorSettings productSettings = new TwoFactorSettings();

            // The numbers given for %DEFAULT% only fill in description text and are never applied
            // to a value. Settings are returned in the order they are added here.
            settings.Add(
                new PositiveIntegerAdvancedSetting(
                    AdvancedSettingCategory.Product,
                    AdvancedSettingKey.Discrepency,
                    Lang.Translate("twofactor", "discrepancy"),
                    Lang.Translate("twofactor", "discrepancydescription").Replace(
                        "%DEFAULT%", (480).ToString()
                    ),
                    productSettings.GetDiscrepancy().ToString()
                )
            );
            // Issuer uses plain text validation, so any non-empty string passes.
            settings.Add(
                new TextAdvancedSetting(
                    AdvancedSettingCategory.Product,
                    AdvancedSettingKey.Issuer,
                    Lang.Translate("twofactor", "issuer"),
                    Lang.Translate("twofactor", "issuerdescription"),
                    productSettings.GetIssuer()
                )
            );
            settings.Add(
                new PositiveIntegerAdvancedSetting(
                    AdvancedSettingCategory.Product,
                    AdvancedSettingKey.ValidityAfterFirstSession,
                    Lang.Translate("twofactor", "validityafterfirstsession"),
                    Lang.Translate("twofactor", "validityafterfirstsessiondescription").Replace(
                        "%DEFAULT%", (480).ToString()
                    ),
                    productSettings.GetValidityAfterFirstSession().ToString()
                )
            );
            settings.Add(
                new PositiveIntegerAdvancedSetting(
                    AdvancedSettingCategory.Product,
                    AdvancedSettingKey.ValidityBeforeFirstSession,
                    Lang.Translate("twofactor", "validitybeforefirstsession"),
                    Lang.Translate("twofactor", "validitybeforefirstsessiondescription").Replace(
                        "%DEFAULT%", (3600).ToString()
                    ),
                    productSettings.GetValidityBeforeFirstSession().ToString()
                )
            );
            settings.Add(
                new PositiveIntegerAdvancedSetting(
                    AdvancedSettingCategory.Product,
                    AdvancedSettingKey.Digits,
                    Lang.Translate("twofactor", "digits"),
                    Lang.Translate("twofactor", "digitsdescription").Replace(
                        "%DEFAULT%", (6).ToString()
                    ),
                    productSettings.GetDigits().ToString()
                )
            );
            // The default shown here is TwoFactorSettings.DefaultTwilioMessageTemplate, so the
            // description follows that constant.
            settings.Add(
                new TextAdvancedSetting(
                    AdvancedSettingCategory.Product,
                    AdvancedSettingKey.TwilioMessageTemplate,
                    Lang.Translate("twofactor", "smssendcode"),
                    Lang.Translate("twofactor", "smssendcodedescription").Replace(
                        "%DEFAULT%", TwoFactorSettings.DefaultTwilioMessageTemplate
                    ),
                    productSettings.GetTwilioMessageTemplate()
                )
            );

            return settings;
        }

        /// <summary>
        /// Saves the current setting.
        /// </summary>
        internal void Save()
        {
            // Save does not call IsValidValue, so validating Value before saving is up to the
            // caller. Unknown categories and keys write nothing.
            switch (Category)
            {
                case AdvancedSettingCategory.Product:
                    switch (Key)
                    {
                        case AdvancedSettingKey.ValidityBeforeFirstSession:
                            // Save parses with the current culture. A value that does not parse is
                            // skipped without error and nothing is written.
                            if (int.TryParse(Value, out int validityBeforeFirstSession))
                            {
                                TwoFactorSettings.SetValidityBeforeFirstSession(validityBeforeFirstSession);
                            }
                            break;
                        case AdvancedSettingKey.ValidityAfterFirstSession:
                            if (int.TryParse(Value, out int validityAfterFirstSession))
                            {
                                TwoFactorSettings.SetValidityAfterFirstSession(validityAfterFirstSession);
                            }
                            break;
                        case AdvancedSettingKey.Discrepency:
                            if (int.TryParse(Value, out int discrepancy))
                            {
                                TwoFactorSettings.SetDiscrepancy(discrepancy);
                            }
                            break;
                        case AdvancedSettingKey.Issuer:
                            // Text values are written as they are, including null or empty.
                            TwoFactorSettings.SetIssuer(Value);
                            break;
                        case AdvancedSettingKey.Digits:
                            if (int.TryParse(Value, out int digits))
                            {
                                TwoFactorSettings.SetDigits(digits);
                            }
                            break;
                        case AdvancedSettingKey.TwilioMessageTemplate:
                            TwoFactorSettings.SetTwilioMessageTemplate(Value);
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Whether the given setting <paramref name="value"/> is valid.
        /// </summary>
        /// <param name="value">
        /// The setting value to validate.
        /// </param>
        /// <returns>
        /// <c>True</c> if the <paramref name="value"/> is a valid setting value.
        /// </returns>
        internal abstract bool IsValidValue(string value);
    }

    /// <summary>
    /// Represents an advanced setting whose value is free text.
    /// </summary>
    internal class TextAdvancedSetting : AdvancedSetting
    {
        /// <summary>
        /// Creates a new <see cref="TextAdvancedSetting"/>.
        /// </summary>
        /// <param name="category">
        /// The category of the setting.
        /// </param>
        /// <param name="key">
        /// The key of the setting.
        /// </param>
        /// <param name="title">
        /// The title of the setting.
        /// </param>
        /// <param name="description">
        /// The description of the setting.
        /// </param>
        /// <param name="value">
        /// The setting's value.
        /// </param>
        internal TextAdvancedSetting(
            AdvancedSettingCategory category,
            AdvancedSettingKey key,
            string title,
            string description,
            string value
        ) : base(category, key, title, description, value)
        {
            ;
        }

        /// <summary>
        /// Whether the given setting <paramref name="value"/> is valid.
        /// </summary>
        /// <param name="value">
        /// The setting value to validate.
        /// </param>
        /// <returns>
        /// <c>True</c> if the <paramref name="value"/> is a valid setting value.
        /// </returns>
        internal override bool IsValidValue(string value)
        {
            // Whitespace-only text counts as valid, e.g. "  ".
            return !string.IsNullOrEmpty(value);
        }
    }

    /// <summary>
    /// Represents an advanced setting whose value is a positive integer.
    /// </summary>
    internal class PositiveIntegerAdvancedSetting : TextAdvancedSetting
    {
        /// <summary>
        /// Creates a new <see cref="PositiveIntegerAdvancedSetting"/>.
        /// </summary>
        /// <param name="category">
        /// The category of the setting.
        /// </param>
        /// <param name="key">
        /// The key of the setting.
        /// </param>
        /// <param name="title">
        /// The title of the setting.
        /// </param>
        /// <param name="description">
        /// The description of the setting.
        /// </param>
        /// <param name="value">
        /// The setting's value.
        /// </param>
        internal PositiveIntegerAdvancedSetting(
            AdvancedSettingCategory category,
            AdvancedSettingKey key,
            string title,
            string description,
            string value
        ) : base(category, key, title, description, value)
        {
            ;
        }

        /// <summary>
        /// Whether the given setting <paramref name="value"/> is valid.
        /// </summary>
        /// <param name="value">
        /// The setting value to validate.
        /// </param>
        /// <returns>
        /// <c>True</c> if the <paramref name="value"/> is a valid setting value.
        /// </returns>
        internal override bool IsValidValue(string value)
        {
            // This replaces the inherited non-empty check entirely, so only the rules below apply.
            if(string.IsNullOrEmpty(value))
            {
                return false;
            }

            // The Integer style permits surrounding whitespace and a leading sign, so " +42 "
            // gives 42. "1,000" and "4.5" fail, as does anything above 2147483647, which overflows
            // int.
            if(
                !int.TryParse(
                    value,
                    System.Globalization.NumberStyles.Integer,
                    System.Globalization.CultureInfo.InvariantCulture,
                    out int number
                )
            )
            {
                return false;
            }

            // Zero and negatives fail, e.g. "-5" parses but is rejected.
            if(number <= 0)
            {
                return false;
            }

            return true;
        }
    }
}

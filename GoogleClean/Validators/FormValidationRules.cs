using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using AbCommons.Internet;

namespace GoogleClean.Validators
{
    /// <summary>The field must hold more than white space (names, street, city, roof, facade).</summary>
    public class NotEmptyValidationRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            return string.IsNullOrWhiteSpace(value as string)
                ? new ValidationResult(false, C.L.ValidationErrorMessageEmptyString)
                : ValidationResult.ValidResult;
        }
    }

    /// <summary>The e-mail address may stay empty; one that is given must look like a@b.de.</summary>
    public class EmailValidationRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            var text = value as string;
            return string.IsNullOrWhiteSpace(text) || InternetTools.IsEmailValidRegex(text)
                ? ValidationResult.ValidResult
                : new ValidationResult(false, C.L.ValidationErrorMessageEmail);
        }
    }

    /// <summary>A German postcode: five digits.</summary>
    public class PlzValidationRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            return Regex.IsMatch((value as string ?? "").Trim(), @"^\d{5}$")
                ? ValidationResult.ValidResult
                : new ValidationResult(false, C.L.ValidationErrorMessagePLZ);
        }
    }

    /// <summary>A whole number, e.g. the visible storeys.</summary>
    public class OnlyNumbersValidationRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            return Regex.IsMatch((value as string ?? "").Trim(), @"^\d+$")
                ? ValidationResult.ValidResult
                : new ValidationResult(false, C.L.ValidationErrorMessageOnlyNumbers);
        }
    }
}

/*
 * Gives models IDataErrorInfo validation: each property is checked first against its
 * DataAnnotations attributes, then by an overridable per-property hook. The results are rolled up
 * into an error text and a validity flag. The constructor subscribes to the object's own
 * PropertyChanged, so any other property change also raises notifications for IsValid and Error
 * and lets bound views re-read them. Both roll-ups reflect over every public property of the
 * runtime type and go through the indexer, so they are recomputed on each read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Selvolio.Shared.DataProvider.Model
{
    /// <summary>
    /// Model validation according to IDataErrorInfo
    /// </summary>
    /// <remarks>
    /// Validation based on System.ComponentModel.DataAnnotations
    /// </remarks>
    public class DataValidationBase : NotificationBase, IDataErrorInfo
    {
        //
        // Constructor
        //
        public DataValidationBase()
        {
            this.PropertyChanged += DataValidationBase_PropertyChanged;
        }

        void DataValidationBase_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Skipping IsValid and Error stops a loop: raising them here would otherwise re-enter
            // this handler endlessly. Only changes announced through RaisePropertyChanged reach
            // this handler, so setters that don't call it leave IsValid and Error unannounced.
            if (e.PropertyName != "IsValid" && e.PropertyName != "Error")
            {
                RaisePropertyChanged("IsValid");
                RaisePropertyChanged("Error");
            }
        }

        //
        // IDataErrorInfo implementation
        //

        #region IDataErrorInfo Member

        /// <summary>
        /// Validation all properties
        /// </summary>
        public virtual string Error
        {
            get
            {
                string error = string.Empty;

                //
                // Check all properties
                //
                var properties = this.GetType().GetProperties();
                foreach (var property in properties)
                {
                    // Each failing property adds its message and a newline. For example, failures
                    // on Name and Age give "msgName\nmsgAge\n", with a trailing newline. With no
                    // failures the empty string is returned.
                    var propertyError = this[property.Name];

                    //
                    // Add property error
                    //
                    if (!string.IsNullOrWhiteSpace(propertyError))
                        error += propertyError + Environment.NewLine;
                }

                return error;
            }
        }

        public bool IsValid
        {

            get
            {
                //
                // Check all properties
                //
                var properties = this.GetType().GetProperties();
                foreach (var property in properties)
                {
                    // Stops at the first property with a message, so this is false exactly when
                    // Error would be non-blank.
                    if (!string.IsNullOrWhiteSpace(this[property.Name]))
                        return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Perform property validation
        /// </summary>
        public virtual string this[string propertyName]
        {
            get
            {
                // GetProperties also lists the indexer (as Item) and IsValid and Error themselves.
                // Validating these would need an index argument or would recurse back into Error
                // and IsValid, so they count as valid.
                if (propertyName == "Item" || propertyName == "IsValid" || propertyName == "Error")
                    return string.Empty;
                //
                // DataAnnotation
                //
                var error = ValidatePropertyDataAnnotation(propertyName);
                // A DataAnnotations failure takes precedence, and ValidateProperty runs only when
                // all attributes pass.
                if (!string.IsNullOrEmpty(error))
                    return error;
                //
                // Model specific validation
                //
                return ValidateProperty(propertyName);
            }
        }

        /// <summary>
        /// Perform property validation
        /// </summary>
        /// <remarks>Based on System.ComponentModel.DataAnnotations</remarks>
        private string ValidatePropertyDataAnnotation(string propertyName)
        {
            var vc = new ValidationContext(this, null, null)
            {
                MemberName = propertyName
            };

            // propertyName must name a public property of the runtime type. Otherwise GetProperty
            // yields null and the GetValue call below throws.
            var property = GetType().GetProperty(propertyName);

            var results = new List<ValidationResult>();
            var propertyValue = property.GetValue(this, null);

            var result = Validator.TryValidateProperty(propertyValue, vc, results);
            // Only the first collected message is returned, so a property failing several
            // attributes reports one error at a time.
            return result ? string.Empty : results.First().ErrorMessage;
        }

        /// <summary>
        /// Perform property validation
        /// </summary>
        public virtual string ValidateProperty(string propertyName)
        {
            // The default accepts every value; subclasses override it to add checks beyond
            // attributes, returning a message or an empty string.
            return string.Empty;
        }

        #endregion
    }
}

/*
 * Error message texts kept as string constants. Most are English, but UnexpectedErrorGer and
 * NoAuthorizationToDo are German. Because these are const, compiled callers embed the literal
 * text, so a changed message reaches other assemblies only after they are rebuilt.
 */
namespace Finanzplaner.SharedEnums.Enums
{
    public static class eError
    {
        public const string NonExistingInvoice = "There are no exisiting invoices.";
        public const string InputIsNull = "Input is null.";
        public const string RecordAlreadyExists = "Record already exists.";
        public const string DataNotSaved = "Data failed to be saved.";
        public const string RecordNotFound = "Record has already been deleted or could not be found.";
        public const string RecordCouldNotBeAdded = "Record could not be added.";
        public const string RecordCouldNotBeUpdated = "Record could not be updated.";
        public const string InvoiceHasExistingDetails = "Invoice with exisiting details can not be deleted.";
        public const string InvalidArgument = "Provided argument is invalid.";
        public const string InvalidInvoiceIdString = "Invoice ID is invalid.";
        public const string LicenseHasExistingDetails = "License with exisiting details can not be deleted.";
        public const string PrimaryKeyHasBeenSet = "Invalid primary key.";
        public const string MissingDataInFields = "Missing data in required fields.";
        public const string AlreadyDeleted = "Data is already deleted.";
        public const string NotAllDataDeleted = "Not all Data will be deleted.";
        public const string NonFoundRelation = "Key was not found in source table.";
        public const string ExistingRelation = "Delete failed, relation to data found.";
        /// <summary>
        /// German form of UnexpectedErrorEn; keep both wordings in step when editing either one.
        /// </summary>
        public const string UnexpectedErrorGer = "Es ist ein unerwarteter Fehler aufgetreten!";
        public const string UnexpectedErrorEn = "An unexpected error has occurred!";
        public const string InconsistentData = "Inconsistent Data.";
        /// <summary>
        /// German text despite the English field name.
        /// </summary>
        public const string NoAuthorizationToDo = "Fehlende Berechtigung um diese Funktion auszuführen!";
    }
}

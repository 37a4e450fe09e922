/*
 * Fully qualified names of the generic read, write, create-allowing write and delete business
 * subjects. They are kept as constants so that every user spells them exactly the same.
 */
namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts;
public static partial class GeneralConstants
{
    public static class BusinessSubjectNames
    {
        public const string GenericRead = "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericRead";
        public const string GenericWrite = "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericWrite";
        public const string GenericWriteAllowCreate = "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericWriteAllowCreate";
        public const string GenericDelete = "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericDelete";
    }
}

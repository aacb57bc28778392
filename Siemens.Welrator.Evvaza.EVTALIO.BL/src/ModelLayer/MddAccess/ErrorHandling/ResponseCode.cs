/*
 * Model-side codes, kept separate from the DomainLayer ResponseCode. The names overlap but the
 * values differ: InternalError is 7 here and 0x02 there.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.ErrorHandling
{
    public enum ResponseCode 
    {
        Okay = 0,
        Unknown = 1,
        ReadOnly = 2,
        InvalidValue =3, 
        ValueNotUnique = 4,
        InvalidType = 5,
        ObjectIsDeleted = 6,
        InternalError = 7,
    }
}

/*
 * One named, numbered constant with a unit and a boxed value whose runtime type follows its
 * declared data type.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.DL.MotorData.Interfaces
{
    public interface IParamConstant
    {
        string Name
        {
            get;
            set;
        }
        int Number
        {
            get;
            set;
        }
        object Value
        {
            get;
            set;
        }
        string Unit
        {
            get;
            set;
        }
    }
}

/*
 * Holds one parsed motor-data constant (name, number, value and unit) behind explicitly
 * implemented interface properties, which can only be reached through an IParamConstant reference.
 */
using Siemens.Welrator.Evvaza.EVTALIO.DL.MotorData.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.DL.MotorData.Acx
{
    internal class ConstItem : IParamConstant
    {
        string IParamConstant.Name
        {
            get;
            set;
        }

        int IParamConstant.Number
        {
            get;
            set;
        }

        object IParamConstant.Value
        {
            get;
            set;
        }

        string IParamConstant.Unit
        {
            get;
            set;
        }

        public override string ToString()
        {
            // The interface cast is needed because explicit implementations are not visible on the
            // class type itself.
            IParamConstant constItem = this;
            return $"{constItem.Name} / {constItem.Value} / {constItem.Number} / {constItem.Unit}";
        }
    }
}

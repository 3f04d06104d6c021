/*
 * Declares an internal data-layer class that has no fields, methods or constructor body.
 */
#region namespaces
using JALTETRA.WAR.Helper;
using JALTETRA.WAR.Model;
using JALTETRA.WAR.Enumerations;
#endregion

namespace JALTETRA.WAR.DAL
{
    class PELNETOConfigureSettingsData
    {
        #region constructor

        #endregion

    }
}

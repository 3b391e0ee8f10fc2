/*
 * ClienteFinalRetail is a serializable subtype of ClienteRetail that declares no properties or
 * references of its own.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    [DataContract(IsReference = true)]
    public partial class ClienteFinalRetail : ClienteRetail
    {
        #region Primitive Properties

        #endregion
        #region Navigation Properties

        #endregion
        #region ChangeTracking

        /// <summary>
        /// Only the base cleanup runs, because this type has no extra references to clear.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
            base.ClearNavigationProperties();
        }

        #endregion
        #region Association Fixup

        #endregion
    }
}

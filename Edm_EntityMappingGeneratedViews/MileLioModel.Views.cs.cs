/*
 * Supplies Entity Framework with ready-made Entity SQL mapping views for two pairs of entity sets:
 * the printed-form control records and the saved grid layouts. Each method returns a pair whose
 * key is the container-qualified name of the set being produced and whose value is a query that
 * builds that set's rows from its counterpart on the other side of the mapping. The views come in
 * matched pairs, one producing the store set from the conceptual set and one going back. A column
 * renamed or added in one view of a pair must therefore change in the other as well. The methods
 * share no state; each builds its text on its own.
 */
namespace Edm_EntityMappingGeneratedViews {
    using System.Data.Mapping;
    using System.Data.Metadata.Edm;
    
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : EntityViewContainer {
        
        /// <summary>
        /// Builds the store set VW_CONTROL_FORMULARIOS from the conceptual VWControlFormulariosSet.
        /// The inner SELECT renames each conceptual property to a dotted alias, and the outer
        /// SELECT VALUE passes those aliases to the store type's constructor. Several names differ
        /// between the two sides: IDDocFormularioOAnulacion feeds ID, IDFormulario feeds
        /// ID_Impresora, FormularioNombre feeds Impresora_Nombre and tTipoRegistro feeds
        /// Tipo_Registro. The pairing cannot be worked out from names alone.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView473() {
            // The capacity only sizes the first buffer, and the builder grows if the text is
            // longer, so editing the query does not require changing this number.
            System.Text.StringBuilder generatedView = new System.Text.StringBuilder(2896);
            // The double-dash text is an Entity SQL comment that runs to the line break, so the
            // CR-LF after the set name must stay; without it the constructor that follows would be
            // swallowed into the comment.
            generatedView.Append("\r\n    SELECT VALUE -- Constructing VW_CONTROL_FORMULARIOS\r\n        [MileLioMo");
            // Chunks are joined with no separator, so a split in the middle of an identifier such
            // as MileLioModel is harmless; adding a space or line break at a split point would
            // cut that identifier in two.
            generatedView.Append("del.Store.VW_CONTROL_FORMULARIOS](T1.[VW_CONTROL_FORMULARIOS.ID], T1.[V");
            generatedView.Append("W_CONTROL_FORMULARIOS.ID_Sucursal], T1.[VW_CONTROL_FORMULARIOS.Sucursal");
            // Constructor arguments are bound by position, not by alias, so their order must
            // follow the member order of the store type; swapping two entries would put values
            // into the wrong members.
            generatedView.Append("_Nombre], T1.[VW_CONTROL_FORMULARIOS.ID_POS], T1.[VW_CONTROL_FORMULARIO");
            generatedView.Append("S.POS_Numero], T1.[VW_CONTROL_FORMULARIOS.POS_Descripcion], T1.[VW_CONTR");
            generatedView.Append("OL_FORMULARIOS.id_Tipo_Documento], T1.[VW_CONTROL_FORMULARIOS.Tipo_Docum");
            generatedView.Append("ento_Nombre], T1.[VW_CONTROL_FORMULARIOS.Serie_Interna], T1.[VW_CONTROL_");
            generatedView.Append("FORMULARIOS.Numero_Interno], T1.[VW_CONTROL_FORMULARIOS.Serie_Pre_Imp],");
            generatedView.Append(" T1.[VW_CONTROL_FORMULARIOS.Numero_Pre_Imp], T1.[VW_CONTROL_FORMULARIOS.N");
            generatedView.Append("ro_Via], T1.[VW_CONTROL_FORMULARIOS.Fecha_Impresion], T1.[VW_CONTROL_FOR");
            generatedView.Append("MULARIOS.Fecha_Documento], T1.[VW_CONTROL_FORMULARIOS.ID_motivo_Reimp_Do");
            generatedView.Append("c], T1.[VW_CONTROL_FORMULARIOS.Motivo], T1.[VW_CONTROL_FORMULARIOS.Comen");
            generatedView.Append("tario], T1.[VW_CONTROL_FORMULARIOS.Tipo_Registro], T1.[VW_CONTROL_FORMU");
            generatedView.Append("LARIOS.ID_Documento], T1.[VW_CONTROL_FORMULARIOS.ID_Apertura_Caja], T1.");
            generatedView.Append("[VW_CONTROL_FORMULARIOS.ID_Impresora], T1.[VW_CONTROL_FORMULARIOS.Impreso");
            generatedView.Append("ra_Nombre])\r\n    FROM (\r\n        SELECT \r\n            T.IDDocFormulari");
            // Aliases that contain a dot must be bracketed in Entity SQL, and the outer query
            // reads them through T1 with the same brackets.
            generatedView.Append("oOAnulacion AS [VW_CONTROL_FORMULARIOS.ID], \r\n            T.IDSucursal ");
            generatedView.Append("AS [VW_CONTROL_FORMULARIOS.ID_Sucursal], \r\n            T.SucursalNombre ");
            generatedView.Append("AS [VW_CONTROL_FORMULARIOS.Sucursal_Nombre], \r\n            T.IDPOS AS ");
            generatedView.Append("[VW_CONTROL_FORMULARIOS.ID_POS], \r\n            T.POSNumero AS [VW_CONTROL_FORM");
            generatedView.Append("ULARIOS.POS_Numero], \r\n            T.POSDescripcion AS [VW_CONTROL_FORMULA");
            generatedView.Append("RIOS.POS_Descripcion], \r\n            T.IDTipoDocumento AS [VW_CONTROL_FORM");
            generatedView.Append("ULARIOS.id_Tipo_Documento], \r\n            T.TipoDocumentoNombre AS [VW_C");
            generatedView.Append("ONTROL_FORMULARIOS.Tipo_Documento_Nombre], \r\n            T.SerieInterna AS");
            generatedView.Append(" [VW_CONTROL_FORMULARIOS.Serie_Interna], \r\n            T.NumeroInterno AS [V");
            generatedView.Append("W_CONTROL_FORMULARIOS.Numero_Interno], \r\n            T.SeriePreImpresa AS");
            generatedView.Append(" [VW_CONTROL_FORMULARIOS.Serie_Pre_Imp], \r\n            T.NumeroPreImpreso AS");
            generatedView.Append(" [VW_CONTROL_FORMULARIOS.Numero_Pre_Imp], \r\n            T.NumeroVia AS [VW");
            generatedView.Append("_CONTROL_FORMULARIOS.Nro_Via], \r\n            T.FechaImpresion AS [VW_CONTROL");
            generatedView.Append("_FORMULARIOS.Fecha_Impresion], \r\n            T.FechaDocumento AS [VW_CONTROL_FORMUL");
            generatedView.Append("ARIOS.Fecha_Documento], \r\n            T.IDMotivoReimpDoc AS [VW_CONTROL_FORMULARIOS.ID");
            generatedView.Append("_motivo_Reimp_Doc], \r\n            T.Motivo AS [VW_CONTROL_FORMULARIOS.Motivo], \r\n     ");
            generatedView.Append("       T.Comentario AS [VW_CONTROL_FORMULARIOS.Comentario], \r\n            T.tTipoRegistr");
            generatedView.Append("o AS [VW_CONTROL_FORMULARIOS.Tipo_Registro], \r\n            T.IDDocumento AS [V");
            generatedView.Append("W_CONTROL_FORMULARIOS.ID_Documento], \r\n            T.ID_Apertura_Caja AS [V");
            generatedView.Append("W_CONTROL_FORMULARIOS.ID_Apertura_Caja], \r\n            T.IDFormulario AS [VW");
            generatedView.Append("_CONTROL_FORMULARIOS.ID_Impresora], \r\n            T.FormularioNombre AS [VW");
            // _from0 is a constant column carried by the inner SELECT; the outer constructor never
            // reads it.
            generatedView.Append("_CONTROL_FORMULARIOS.Impresora_Nombre], \r\n            True AS _from0\r\n     ");
            // T ranges over every entity of the conceptual set with no filter or join, so each
            // entity yields exactly one store row.
            generatedView.Append("   FROM MileLioEntities.VWControlFormulariosSet AS T\r\n    ) AS T1");
            // The key is the container-qualified name of the set this view produces, which ties
            // the query to the store extent.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.VW_CONTROL_FORMULARIOS", generatedView.ToString());
        }
        
        /// <summary>
        /// Reverse of GetView473: builds VWControlFormulariosSet entities from rows of
        /// VW_CONTROL_FORMULARIOS, applying the same column pairs in the other direction. For
        /// example, store ID becomes IDDocFormularioOAnulacion and ID_Impresora becomes
        /// IDFormulario.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView474() {
            System.Text.StringBuilder generatedView = new System.Text.StringBuilder(2731);
            generatedView.Append("\r\n    SELECT VALUE -- Constructing VWControlFormulariosSet\r\n        [MileLio");
            generatedView.Append("Model.VWControlFormularios](T1.VWControlFormularios_IDSucursal, T1.VWCo");
            generatedView.Append("ntrolFormularios_SucursalNombre, T1.VWControlFormularios_IDPOS, T1.VWCon");
            generatedView.Append("trolFormularios_POSNumero, T1.VWControlFormularios_POSDescripcion, T1.VW");
            generatedView.Append("ControlFormularios_IDTipoDocumento, T1.VWControlFormularios_TipoDocument");
            generatedView.Append("oNombre, T1.VWControlFormularios_SerieInterna, T1.VWControlFormularios_N");
            generatedView.Append("umeroInterno, T1.VWControlFormularios_SeriePreImpresa, T1.VWControlFormu");
            generatedView.Append("larios_NumeroPreImpreso, T1.VWControlFormularios_NumeroVia, T1.VWControl");
            generatedView.Append("Formularios_FechaImpresion, T1.VWControlFormularios_FechaDocumento, T1.V");
            generatedView.Append("WControlFormularios_IDMotivoReimpDoc, T1.VWControlFormularios_Motivo, T1");
            generatedView.Append(".VWControlFormularios_Comentario, T1.VWControlFormularios_tTipoRegistro,");
            generatedView.Append(" T1.VWControlFormularios_IDDocumento, T1.[VWControlFormularios.ID_Apertura");
            generatedView.Append("_Caja], T1.VWControlFormularios_IDFormulario, T1.VWControlFormularios_Form");
            // IDDocFormularioOAnulacion is passed last here, while its store counterpart ID comes
            // first in GetView473. Each constructor takes its arguments in its own type's member
            // order, and that order need not match the other side.
            generatedView.Append("ularioNombre, T1.VWControlFormularios_IDDocFormularioOAnulacion)\r\n    FRO");
            generatedView.Append("M (\r\n        SELECT \r\n            T.ID_Sucursal AS VWControlFormularios_ID");
            generatedView.Append("Sucursal, \r\n            T.Sucursal_Nombre AS VWControlFormularios_Sucu");
            generatedView.Append("rsalNombre, \r\n            T.ID_POS AS VWControlFormularios_IDPOS, \r\n    ");
            generatedView.Append("        T.POS_Numero AS VWControlFormularios_POSNumero, \r\n            T.PO");
            generatedView.Append("S_Descripcion AS VWControlFormularios_POSDescripcion, \r\n            T.id_Ti");
            generatedView.Append("po_Documento AS VWControlFormularios_IDTipoDocumento, \r\n            T.Tipo_");
            generatedView.Append("Documento_Nombre AS VWControlFormularios_TipoDocumentoNombre, \r\n         ");
            generatedView.Append("   T.Serie_Interna AS VWControlFormularios_SerieInterna, \r\n            T.Num");
            generatedView.Append("ero_Interno AS VWControlFormularios_NumeroInterno, \r\n            T.Serie_Pr");
            generatedView.Append("e_Imp AS VWControlFormularios_SeriePreImpresa, \r\n            T.Numero_Pre_Im");
            generatedView.Append("p AS VWControlFormularios_NumeroPreImpreso, \r\n            T.Nro_Via AS VWCo");
            generatedView.Append("ntrolFormularios_NumeroVia, \r\n            T.Fecha_Impresion AS VWControlForm");
            generatedView.Append("ularios_FechaImpresion, \r\n            T.Fecha_Documento AS VWControlFormula");
            generatedView.Append("rios_FechaDocumento, \r\n            T.ID_motivo_Reimp_Doc AS VWControlFormulario");
            generatedView.Append("s_IDMotivoReimpDoc, \r\n            T.Motivo AS VWControlFormularios_Motivo, \r");
            generatedView.Append("\n            T.Comentario AS VWControlFormularios_Comentario, \r\n         ");
            generatedView.Append("   T.Tipo_Registro AS VWControlFormularios_tTipoRegistro, \r\n            T.ID_");
            generatedView.Append("Documento AS VWControlFormularios_IDDocumento, \r\n            T.ID_Apertura_");
            // Unlike the other aliases in this view, this one keeps a dot, so it needs brackets
            // both where it is defined and where T1 reads it.
            generatedView.Append("Caja AS [VWControlFormularios.ID_Apertura_Caja], \r\n            T.ID_Impreso");
            generatedView.Append("ra AS VWControlFormularios_IDFormulario, \r\n            T.Impresora_Nombre AS");
            generatedView.Append(" VWControlFormularios_FormularioNombre, \r\n            T.ID AS VWControlFo");
            generatedView.Append("rmularios_IDDocFormularioOAnulacion, \r\n            True AS _from0\r\n        F");
            // Reads from the store set that GetView473 builds, which completes the round trip
            // between the two sides.
            generatedView.Append("ROM MileLioModelStoreContainer.VW_CONTROL_FORMULARIOS AS T\r\n    ) AS T1");
            // Here the key names the conceptual set, the target of this view, not the store set it
            // reads.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.VWControlFormulariosSet", generatedView.ToString());
        }
        
        /// <summary>
        /// Produces the store set CasoUsoGrid_View from the conceptual CasoUsoGridViewSet. The text
        /// is a chain of joined string literals rather than a builder, and such literals form one
        /// constant string, so nothing is concatenated at run time. Each property maps to the
        /// column with the same name plus underscores: NombrePantallaGrilla feeds
        /// Nombre_Pantalla_Grilla and RowVersion feeds Row_Version, while Dato1 through Dato6 keep
        /// their names.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView475() {
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.CasoUsoGrid_View", "\r\n    SELECT VALUE -- Constructing CasoUsoGrid_View\r\n        [MileLioModel.Stor" +
                    "e.CasoUsoGrid_View](T1.[CasoUsoGrid_View.ID_CasoUsoGrid_View], T1.[CasoUsoGrid_View" +
                    ".Nombre_Pantalla_Grilla], T1.[CasoUsoGrid_View.Nombre_Vista], T1.[CasoUsoGrid_View" +
                    ".Publica], T1.[CasoUsoGrid_View.Layout], T1.[CasoUsoGrid_View.Usr_Creacion], T1.[Ca" +
                    "soUsoGrid_View.Fecha_Creacion], T1.[CasoUsoGrid_View.Usr_Modificacion], T1.[CasoUso" +
                    "Grid_View.Fecha_Modificacion], T1.[CasoUsoGrid_View.Row_Version], T1.[CasoUsoGrid_V" +
                    "iew.Dato1], T1.[CasoUsoGrid_View.Dato2], T1.[CasoUsoGrid_View.Dato3], T1.[CasoUsoGri" +
                    "d_View.Dato4], T1.[CasoUsoGrid_View.Dato5], T1.[CasoUsoGrid_View.Dato6])\r\n    FROM " +
                    "(\r\n        SELECT \r\n            T.IDCasoUsoGridView AS [CasoUsoGrid_View.ID_CasoUsoGrid" +
                    "_View], \r\n            T.NombrePantallaGrilla AS [CasoUsoGrid_View.Nombre_Pantalla" +
                    "_Grilla], \r\n            T.NombreVista AS [CasoUsoGrid_View.Nombre_Vista], \r\n      " +
                    "      T.Publica AS [CasoUsoGrid_View.Publica], \r\n            T.Layout AS [Ca" +
                    "soUsoGrid_View.Layout], \r\n            T.UsrCreacion AS [CasoUsoGrid_View.Usr_Crea" +
                    "cion], \r\n            T.FechaCreacion AS [CasoUsoGrid_View.Fecha_Creacion], \r\n    " +
                    "        T.UsrModificacion AS [CasoUsoGrid_View.Usr_Modificacion], \r\n            T" +
                    ".FechaModificacion AS [CasoUsoGrid_View.Fecha_Modificacion], \r\n            T.RowVe" +
                    "rsion AS [CasoUsoGrid_View.Row_Version], \r\n            T.Dato1 AS [CasoUsoGrid_View" +
                    ".Dato1], \r\n            T.Dato2 AS [CasoUsoGrid_View.Dato2], \r\n            T.Dato3" +
                    " AS [CasoUsoGrid_View.Dato3], \r\n            T.Dato4 AS [CasoUsoGrid_View.Dato4], \r\n" +
                    "            T.Dato5 AS [CasoUsoGrid_View.Dato5], \r\n            T.Dato6 AS [CasoUs" +
                    "oGrid_View.Dato6], \r\n            True AS _from0\r\n        FROM MileLioEntities." +
                    "CasoUsoGridViewSet AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Reverse of GetView475: builds one CasoUsoGridView entity per row of the store set. A
        /// column added to the grid layout table needs an entry both in this constructor and in the
        /// one in GetView475, each placed in its own type's member order.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView476() {
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.CasoUsoGridViewSet", "\r\n    SELECT VALUE -- Constructing CasoUsoGridViewSet\r\n        [MileLioModel.Ca" +
                    "soUsoGridView](T1.CasoUsoGridView_IDCasoUsoGridView, T1.CasoUsoGridView_NombrePant" +
                    "allaGrilla, T1.CasoUsoGridView_NombreVista, T1.CasoUsoGridView_Publica, T1.CasoUsoGr" +
                    "idView_Layout, T1.CasoUsoGridView_UsrCreacion, T1.CasoUsoGridView_FechaCreacion, T1.C" +
                    "asoUsoGridView_UsrModificacion, T1.CasoUsoGridView_FechaModificacion, T1.CasoUsoGridV" +
                    "iew_RowVersion, T1.CasoUsoGridView_Dato1, T1.CasoUsoGridView_Dato2, T1.CasoUsoGridView" +
                    "_Dato3, T1.CasoUsoGridView_Dato4, T1.CasoUsoGridView_Dato5, T1.CasoUsoGridView_Dato6)\r" +
                    "\n    FROM (\r\n        SELECT \r\n            T.ID_CasoUsoGrid_View AS CasoUsoGridView_I" +
                    "DCasoUsoGridView, \r\n            T.Nombre_Pantalla_Grilla AS CasoUsoGridView_NombrePa" +
                    "ntallaGrilla, \r\n            T.Nombre_Vista AS CasoUsoGridView_NombreVista, \r\n     " +
                    "       T.Publica AS CasoUsoGridView_Publica, \r\n            T.Layout AS CasoUsoGrid" +
                    "View_Layout, \r\n            T.Usr_Creacion AS CasoUsoGridView_UsrCreacion, \r\n      " +
                    "      T.Fecha_Creacion AS CasoUsoGridView_FechaCreacion, \r\n            T.Usr_Modifica" +
                    "cion AS CasoUsoGridView_UsrModificacion, \r\n            T.Fecha_Modificacion AS CasoUs" +
                    "oGridView_FechaModificacion, \r\n            T.Row_Version AS CasoUsoGridView_RowVersion" +
                    ", \r\n            T.Dato1 AS CasoUsoGridView_Dato1, \r\n            T.Dato2 AS CasoUsoGridView_D" +
                    "ato2, \r\n            T.Dato3 AS CasoUsoGridView_Dato3, \r\n            T.Dato4 AS CasoUsoGr" +
                    "idView_Dato4, \r\n            T.Dato5 AS CasoUsoGridView_Dato5, \r\n            T.Dato6 A" +
                    "S CasoUsoGridView_Dato6, \r\n            True AS _from0\r\n        FROM MileLioModelSto" +
                    "reContainer.CasoUsoGrid_View AS T\r\n    ) AS T1");
        }
    }
}

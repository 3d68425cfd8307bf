using System;using System.Collections;using System.Collections.Generic;using System.Data;using System.Diagnostics;using System.Linq;using System.Text;using System.Threading.Tasks;namespace DRATAVIO.Reports.Reports{    
    

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    partial class DataSetFlex    {                /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        partial class dtFlexDataTable
        {
            
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        partial class dtFlexTableDataDataTable
        {
            
        }
    }
}

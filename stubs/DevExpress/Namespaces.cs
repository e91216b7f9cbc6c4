// Stand-in for DevExpress (see README): written from this project's callers, not DevExpress's code.
// Namespaces the project names only in `using` lines. An empty namespace leaves no trace in the
// assembly, so each holds one internal marker type for the project's `using` to find.
namespace DevExpress.XtraBars.Docking { internal class Marker { } }
namespace DevExpress.Utils.Drawing { internal class Marker { } }
namespace DevExpress.XtraEditors { internal class Marker { } }
namespace DevExpress.XtraEditors.Controls { internal class Marker { } }
namespace DevExpress.XtraPrinting { internal class Marker { } }
namespace DevExpress.XtraPrinting.Links { internal class Marker { } }
namespace DevExpress.XtraPrinting.Preview { internal class Marker { } }
namespace DevExpress.Utils.Help { internal class Marker { } }
namespace DevExpress.Data.Svg { internal class Marker { } }
namespace DevExpress.Internal { internal class Marker { } }

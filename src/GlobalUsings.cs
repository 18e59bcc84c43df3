// The code writes Datum.Organ (Lib.Datum is a namespace) and an unqualified DataTier where both
// Lib and Accounting hold one; these aliases name the ones it means.
global using Datum = Lib.Datum;
global using DataTier = Lib.DataTier;

using System.Runtime.CompilerServices;

// TempField.TempFieldValue is internal; the program reads and writes it when it fills ad-hoc
// fields before printing.
[assembly: InternalsVisibleTo("NorvaLix")]

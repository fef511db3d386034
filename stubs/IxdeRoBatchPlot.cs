// Placeholder, being written.
namespace IxdeRoBatchPlot { public static class CallWPFWinForm { } }

/*
 * Defines six named operation values, ADD through CMD, with None last.
 */
using System.Windows.Forms;

namespace Updater {
    public enum Operation {
        ADD,
        DEL,
        MOV,
        REN,
        CMD,
        None
    }
}

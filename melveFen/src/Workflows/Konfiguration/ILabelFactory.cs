/*
 * Creates a plain label, a link label, or a sequence of labels from text.
 */
using System.Collections.Generic;

namespace melveFen.Workflows.Konfiguration;

public interface ILabelFactory
{
    ILabel CreateLabel();
    ILabel CreateLinkLabel();
    IEnumerable<ILabel> CreateLabels(string text);
}

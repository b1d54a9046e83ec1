/*
 * Turns a FlowDocument into a WPF FormattedText that keeps each Run's font, size, brush and
 * decorations, so the content can be measured or drawn as one block. GetRunsAndParagraphs walks
 * the content once per consumer: GetText builds the plain string from it, and GetFormattedText
 * applies per-run formatting over the same character ranges.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.TextFormatting;

namespace CoreUtils.Utils
{
    public static class FlowDocumentExtensions
    {
        /// <summary>
        /// Other elements, such as a Span or LineBreak, are not yielded, though Runs inside a Span
        /// still are.
        /// </summary>
        private static IEnumerable<TextElement> GetRunsAndParagraphs(FlowDocument doc)
        {
            for (TextPointer position = doc.ContentStart;
                 position != null && position.CompareTo(doc.ContentEnd) <= 0;
                 position = position.GetNextContextPosition(LogicalDirection.Forward))
            {
                // Only element ends are yielded, so each Run and Paragraph appears once, in the
                // order of their ends. A Paragraph's entry comes after its child Runs.
                if (position.GetPointerContext(LogicalDirection.Forward) == TextPointerContext.ElementEnd)
                {
                    if (position.Parent is Run run)
                    {
                        yield return run;
                    }
                    else if (position.Parent is Paragraph para)
                    {
                        yield return para;
                    }
                }
            }
        }


        public static FormattedText GetFormattedText(this FlowDocument doc)
        {
            if (doc == null)
                throw new ArgumentNullException(nameof(doc));


            // The document's font settings are the default for every character; the per-run calls
            // below override them on each run's range.
            FormattedText format = new FormattedText(
                GetText(doc),
                CultureInfo.CurrentCulture,
                doc.FlowDirection,
                new Typeface(doc.FontFamily, doc.FontStyle, doc.FontWeight, doc.FontStretch),
                doc.FontSize,
                doc.Foreground);

            int offset = 0;

            foreach (TextElement element in GetRunsAndParagraphs(doc))
            {
                if (element is Run run)
                {
                    // The offsets must match GetText character for character. Each Run adds its
                    // text length, and each Paragraph adds Environment.NewLine (2 on Windows). For
                    // example, "ab", paragraph, "c", paragraph places "ab" at 0..1 and "c" at 4.
                    int length = run.Text.Length;
                    format.SetFontFamily(run.FontFamily, offset, length);
                    format.SetFontStyle(run.FontStyle, offset, length);
                    format.SetFontWeight(run.FontWeight, offset, length);
                    format.SetFontSize(run.FontSize, offset, length);
                    format.SetForegroundBrush(run.Foreground, offset, length);
                    format.SetFontStretch(run.FontStretch, offset, length);
                    format.SetTextDecorations(run.TextDecorations, offset, length);
                    offset += length;
                }
                else
                {
                    offset += Environment.NewLine.Length;
                }
            }

            return format;
        }

        private static string GetText(FlowDocument doc)
        {
            StringBuilder builder = new StringBuilder();
            foreach (TextElement element in GetRunsAndParagraphs(doc))
            {
                // Every Paragraph contributes a newline, including the last one, so text from a
                // document ending in a paragraph ends with a newline.
                builder.Append(element is Run run ? run.Text : Environment.NewLine);
            }
            return builder.ToString();
        }
    }
}

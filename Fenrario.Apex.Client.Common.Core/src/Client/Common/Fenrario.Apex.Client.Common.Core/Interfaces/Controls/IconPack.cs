/*
 * ImageIcon pairs a bitmap with a tooltip, and setting its Tag registers it in a process-wide
 * static dictionary held by ImageIconRepository. Any code can then fetch that icon by the same tag
 * string, and GetIconByTag returns null for a tag that was never registered.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows;

namespace Fenrario.Apex.Client.Common.Core.Interfaces.Controls
{
    public class ImageIcon
    {
        private string _tag;

        public Bitmap Image { get; set; }

        public string Tooltip { get; set; }

        public string Tag
        {
            get
            {
                return _tag;
            }
            set
            {
                _tag = value;
                // Registration runs on every set. If the tag is already taken, the earlier icon
                // stays. A null tag makes the dictionary lookup throw.
                ImageIconRepository.Add(_tag, this);
            }
        }

        public override string ToString()
        {
            return Tooltip;
        }
    }

    public class ImageIconRepository
    {
        private static readonly Dictionary<string, ImageIcon> _repository = new Dictionary<string, ImageIcon>();

        public static void Add(string imageIconTag, ImageIcon imageIcon)
        {
            if (!(_repository.ContainsKey(imageIconTag)))
            {
                _repository.Add(imageIconTag, imageIcon);
            }
        }

        public static ImageIcon GetIconByTag(string tag)
        {
            if (!(_repository.ContainsKey(tag)))
            {
                return null;
            }
            return _repository[tag];
        }
    }
}

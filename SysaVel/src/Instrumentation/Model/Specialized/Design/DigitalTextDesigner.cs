/*
 * Designer for digital text elements: after the base rectangle setup it gives a new element
 * placeholder text, a black fill, and its active and inactive colours.
 */
#region Using directives

using System.Drawing;
using SysaVel.Framework;
using SysaVel.Framework.Drawing;
using SysaVel.Instrumentation.Model.Design;

#endregion Using directives

namespace SysaVel.Instrumentation.Model.Specialized.Design
{
    [ExcludeDocumentation]
    public class DigitalTextDesigner : SpecificRecangleDesigner
    {
        #region Properties

        #region DigitalText

        public DigitalText DigitalText
        {
            get
            {
                return Element as DigitalText;
            }
        }

        #endregion

        #endregion Properties

        #region Methods

        public override void InitNew()
        {
            base.InitNew();

            DigitalText.Text = "Digital Text";
            DigitalText.Fill = new SolidFill(Color.Black);
            DigitalText.ActiveColor = Color.LightBlue;
            DigitalText.InactiveColor = Color.DarkSlateGray;
        }

        #endregion Methods
    }
}

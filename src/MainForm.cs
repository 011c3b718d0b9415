/*
 * Turns a picture into an XML scene in which each non-white pixel becomes one entity on an 8-unit
 * grid. Three inputs are kept in fields that the property setters mirror into the text boxes:
 * image path, scene path and entity base name. The browse buttons fill these through file dialogs,
 * and Convert first reads the text boxes back. Convert then scans the pixels into a list of
 * EntityItem values and, if any were found, writes one Entity element per item with sequential ids
 * and mostly fixed attribute values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace SceneGen
{
	public partial class MainForm : Form
    {
        /// <summary>
        /// Backing fields for the three inputs; the properties below write them together with the
        /// matching text box so both stay equal.
        /// </summary>
        string imageFile;
        string sceneFile;
        string entity;

        /// <summary>
        /// One spawn point found in the image: its position in scene units and a type of 0 or 1
        /// chosen from the pixel's red channel.
        /// </summary>
        struct EntityItem
        {
            public System.Drawing.Point pos;
            public UInt32               type;
            public EntityItem(Int32 x, Int32 y, UInt32 t)
            {
                pos = new Point(x, y);
                type = t;
            }
        };

		public MainForm()
		{
			InitializeComponent();

            // Defaults go through the properties so the text boxes show them on start-up, which is
            // why this must follow InitializeComponent: the setters touch the text boxes.
            ImageFile = @"C:\Users\jdoe\Desktop\NY game media\intro_template.png";
            SceneFile = @"D:\Workspace\Sandbox\VisualizationTeam\Temp\DXGame\scenes\gen.xml";
            Entity    = "dx_letter_point";
		}

        private string ImageFile
        {
            get
            {
                return imageFile;
            }
            set
            {
                imageFile       = value;
                text_ImageFile.Text = value;
            }
        }

        private string SceneFile
        {
            get
            {
                return sceneFile;
            }
            set
            {
                sceneFile       = value;
                text_SceneFile.Text = value;
            }
        }

        private string Entity
        {
            get
            {
                return entity;
            }
            set
            {
                entity          = value;
                text_Entity.Text    = value;
            }
        }


        private void OpenImage_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // A cancelled dialog leaves the current path unchanged.
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                ImageFile = ofd.FileName;
            }
        }

        private void OpenScene_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                SceneFile = ofd.FileName;
            }
        }

        private void button_Convert_Click(object sender, EventArgs e)
        {
            // Values are read back from the text boxes so that a path or name typed by hand, not
            // only a dialog pick, is used.
            ImageFile = text_ImageFile.Text;
            SceneFile = text_SceneFile.Text;
            Entity    = text_Entity.Text;

            List<EntityItem> spawn = new List<EntityItem>();

            try
            {
                // The loaded Image is copied into a Bitmap because only Bitmap offers GetPixel;
                // both are disposed when the scan ends.
                using (Image image     = Image.FromFile(ImageFile))
                using (Bitmap img      = new Bitmap(image))
                {
                    // Pixels are visited row by row, left to right, which fixes the order of the
                    // list and so the ids written later.
                    for (Int32 y = 0; y < image.Size.Height; ++y)
                    {
                        for (Int32 x = 0; x < image.Size.Width; ++x)
                        {
                            Color color = img.GetPixel(x, y);
                            // Pure white (255,255,255) is background and spawns nothing; channels
                            // are bytes, so >= 255 matches only 255.
                            if ((color.R >= 255) && (color.G >= 255) && (color.B >= 255))
                            {
                            }
                            else
                            {
                                // A non-white pixel with full red, such as (255,0,0), becomes type
                                // 1; any other, such as black, becomes type 0. Coordinates scale
                                // by 8, so pixel (3,5) lands at (24,40).
                                if (color.R == 255)
                                    spawn.Add(new EntityItem(x * 8, y * 8, 1));
                                else
                                    spawn.Add(new EntityItem(x * 8, y * 8, 0));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading or reading the image ends the conversion with a message,
                // and no scene file is written.
                MessageBox.Show(ex.Message, "Cannot read the image");
                return;
            }
            // An all-white image yields no items, so the method returns without creating or
            // overwriting the scene file and without any message.
            if (spawn.Count == 0)
                return;

            // Writes to the field that was set from the text box at the start of this handler.
            XmlTextWriter writer = new XmlTextWriter(sceneFile, Encoding.UTF8);
            writer.Formatting = Formatting.Indented;
            writer.Indentation = 1;
            writer.IndentChar = '\t';

            writer.WriteStartElement("EntitiesInScene");

		    // Ids start at 1 and rise by one per entity, following scan order.
		    UInt32 id = 1;
		    foreach (EntityItem item in spawn)
		    {
			    writer.WriteStartElement("Entity");
			    writer.WriteAttributeString("id", id.ToString());
			    writer.WriteAttributeString("spriteFrame", "0");
			    writer.WriteAttributeString("shadowZ", "0.000000");
			    writer.WriteAttributeString("hide", "0");
			    writer.WriteAttributeString("flippedX", "0");
			    writer.WriteAttributeString("flippedY", "0");
			    // Type 0 uses the entity text as it is, while type 1 appends "_1", so base
			    // "dx_letter_point" gives "dx_letter_point.ent" or "dx_letter_point_1.ent".
			    if (item.type == 0)
			        writer.WriteElementString("EntityName", entity + ".ent");
			    else
				    writer.WriteElementString("EntityName", entity + "_" + item.type + ".ent");

			    writer.WriteStartElement("Color");
			    writer.WriteAttributeString("r", "1.000000");
			    writer.WriteAttributeString("g", "1.000000");
			    writer.WriteAttributeString("b", "1.000000");
			    writer.WriteAttributeString("a", "1.000000");
			    writer.WriteEndElement();

				writer.WriteStartElement("Position");
				writer.WriteAttributeString("x", item.pos.X.ToString());
				writer.WriteAttributeString("y", item.pos.Y.ToString());
				writer.WriteAttributeString("z", "1.000000");
				writer.WriteAttributeString("angle", "0.000000");
				writer.WriteEndElement();

				// A second Entity element nested inside the outer one carries the physics and
				// rendering attributes; the two WriteEndElement calls below close this inner one
				// first, then the outer.
				writer.WriteStartElement("Entity");
				writer.WriteAttributeString("type", "0");
				writer.WriteAttributeString("static", "0");
				writer.WriteAttributeString("shape", "0");
				writer.WriteAttributeString("startFrame", "0");
				writer.WriteAttributeString("applyLight", "1");
				writer.WriteAttributeString("castShadow", "0");
				writer.WriteAttributeString("sensor", "0");
				writer.WriteAttributeString("bullet", "0");
				writer.WriteAttributeString("fixedRotation", "0");
				writer.WriteAttributeString("blendMode", "0");
				writer.WriteAttributeString("friction", "0");
				writer.WriteAttributeString("density", "0.000000");
				writer.WriteAttributeString("layerDepth", "0.000000");
				writer.WriteAttributeString("soundVolume", "1.000000");
				writer.WriteAttributeString("shadowScale", "0.000000");
				writer.WriteAttributeString("shadowLengthScale", "1.000000");
				writer.WriteAttributeString("shadowOpacity", "1.000000");
				writer.WriteAttributeString("specularPower", "50.000000");
				writer.WriteAttributeString("specularBrightness", "1.000000");
				writer.WriteAttributeString("restitution", "0.000000");
				writer.WriteAttributeString("parallaxIntensity", "1.000000");
				writer.WriteAttributeString("gravityScale", "1.000000");
				writer.WriteStartElement("EmissiveColor");
				writer.WriteAttributeString("r", "0.000000");
				writer.WriteAttributeString("g", "0.000000");
				writer.WriteAttributeString("b", "0.000000");
				writer.WriteAttributeString("a", "0.000000");
				writer.WriteEndElement();

				writer.WriteStartElement("SpriteCut");
				writer.WriteAttributeString("x", "0");
				writer.WriteAttributeString("y", "0");
				writer.WriteEndElement();

				writer.WriteStartElement("Scale");
				writer.WriteAttributeString("x", "1.000000");
				writer.WriteAttributeString("y", "1.000000");
				writer.WriteEndElement();

				writer.WriteStartElement("PivotAdjust");
				writer.WriteAttributeString("x", "0.000000");
				writer.WriteAttributeString("y", "0.000000");
				writer.WriteEndElement();

				// The sprite name is fixed and does not follow the entity text.
				writer.WriteElementString("Sprite", "letter_point.png");
				writer.WriteElementString("Particles", "");
				writer.WriteElementString("CustomData", "");
				writer.WriteEndElement(); // Entity

				writer.WriteEndElement(); // Entity

                ++id;
		    }
		    // Closing the root element and then the writer completes the document and flushes it
		    // to the scene file.
		    writer.WriteEndElement(); // EntitiesInScene
		    writer.Close();
        }
	}
}

// Plain stand-in for the converter of the CAD library part GARRIVAN.SoOReport draws with (CADImport, a CAD system;
// not served here): the sections of a drawing (layers, layouts, blocks, styles), kept in memory in
// the order entities were added, and the loading of entities (see CADEntity.cs).
namespace CADImport
{
    public enum ConvSection
    {
        Layers,
        Layouts,
        Blocks,
        Styles
    }

    public class CADConverter
    {
        private readonly Dictionary<ConvSection, CADEntityCollection> sections =
            Enum.GetValues(typeof(ConvSection)).Cast<ConvSection>().ToDictionary(s => s, s => new CADEntityCollection());

        public CADEntityCollection Layouts => GetSection(ConvSection.Layouts);

        public List<CADBlock> Blocks => GetSection(ConvSection.Blocks).Entities.OfType<CADBlock>().ToList();

        public CADEntityCollection GetSection(ConvSection section) => sections[section];

        public void Loads(CADEntity entity) => entity.Load(this);

        public void AddLayout(CADLayout layout)
        {
            Loads(layout);
            Layouts.AddEntity(layout);
        }

        /// <summary>Null when no layout has that name.</summary>
        public CADLayout LayoutByName(string name) =>
            Layouts.Entities.Cast<CADLayout>().FirstOrDefault(l => l.Name == name);

        /// <summary>
        /// Layer names are compared without regard to case; a name not yet in the drawing adds a
        /// new layer of that name.
        /// </summary>
        public CADLayer LayerByName(string name)
        {
            var layers = GetSection(ConvSection.Layers);
            var layer = layers.Entities.Cast<CADLayer>().FirstOrDefault(l => string.Equals(l.Name, name, StringComparison.OrdinalIgnoreCase));
            if (layer == null)
            {
                layer = new CADLayer { Name = name };
                Loads(layer);
                layers.AddEntity(layer);
            }
            return layer;
        }
    }
}

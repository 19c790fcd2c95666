/*
 * Holds a copy of a type's family name, type name, UID, width and depth, taken from a
 * CommonTypeInfoBase, a SerializedType or raw values, and matches it back against either source by
 * name, family and UID. Width and Depth are carried along but play no part in matching.
 */
namespace AlriDex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
  {
    // класс, описывающий типоразмер, который не был найден в текущем проекте
    public class OriginalTypeInfoNotFoundInCurrentProject
      {
        public string TypeName { get; set; }
        /// <summary>
        /// Get-only, so the family name is fixed once a constructor sets it, unlike the other four
        /// properties.
        /// </summary>
        public string TypeFamilyName { get; }
        public string TypeUID { get; set; }
        public double Width { get; set; }
        public double Depth { get; set; }

        /// <summary>
        /// Copies the five values one to one; a null argument throws NullReferenceException on the
        /// first read.
        /// </summary>
        public OriginalTypeInfoNotFoundInCurrentProject (CommonTypeInfoBase commonTypeInfo)
          {
            TypeName = commonTypeInfo.TypeName;
            TypeFamilyName = commonTypeInfo.TypeFamilyName;
            TypeUID = commonTypeInfo.TypeUID;
            Width = commonTypeInfo.Width;
            Depth = commonTypeInfo.Depth;
          }
        public OriginalTypeInfoNotFoundInCurrentProject (OpeningModel.Configurations.LayeredTypes.SerializedType commonTypeInfo)
          {
            TypeName = commonTypeInfo.TypeName;
            TypeFamilyName = commonTypeInfo.TypeFamilyName;
            TypeUID = commonTypeInfo.TypeUID;
            Width = commonTypeInfo.Width;
            Depth = commonTypeInfo.Depth;
          }
        /// <summary>
        /// Family name comes before type name here, the reverse of the property order.
        /// </summary>
        public OriginalTypeInfoNotFoundInCurrentProject (string typeFamilyName, string typeName, string typeUid, double width, double depth)
          {
            TypeFamilyName = typeFamilyName;
            TypeName = typeName;
            TypeUID = typeUid;
            Width = width;
            Depth = depth;
          }

        /// <summary>
        /// Равен типоразмеру, если его название, имя его семейства и UID совпадают
        /// </summary>
        public bool IsEqaulTo (CommonTypeInfoBase commonTypeInfo)
          {
            // Uses ordinal string equality, so names differing only in case do not match, while
            // two null names do; a null argument yields false instead of throwing.
            return commonTypeInfo != null
                && commonTypeInfo.TypeName == TypeName
                && commonTypeInfo.TypeFamilyName == TypeFamilyName
                && commonTypeInfo.TypeUID == TypeUID;
          }
        /// <summary>
        /// Same three-key test as the overload above, for serialized types.
        /// </summary>
        public bool IsEqaulTo (OpeningModel.Configurations.LayeredTypes.SerializedType commonTypeInfo)
          {
            return commonTypeInfo is not null
                && commonTypeInfo.TypeName == TypeName
                && commonTypeInfo.TypeFamilyName == TypeFamilyName
                && commonTypeInfo.TypeUID == TypeUID;
          }
      }
  }

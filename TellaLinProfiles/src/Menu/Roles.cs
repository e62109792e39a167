using System.Windows.Forms;
using PrilaVia.Windows;
using TellaLin.Dao.Users;

namespace TellaLin.Profiles.Menu
{
    /// <summary>
    /// The five roles in a combo box, from Admin down to None, named by the texts ProfilesContent shows.
    /// </summary>
    internal static class Roles
    {
        private static readonly UserRights[] levels = { UserRights.Admin, UserRights.Full, UserRights.Edit, UserRights.View, UserRights.None };

        public static void Fill(ComboBox comboBox, ReadLocalization reader, UserRights selected)
        {
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (UserRights level in levels)
            {
                comboBox.Items.Add(reader.GetRegisteredString("ProfilesContent", level.ToString()));
            }
            comboBox.SelectedIndex = System.Array.IndexOf(levels, selected);
        }

        public static UserRights Selected(ComboBox comboBox)
        {
            return levels[comboBox.SelectedIndex];
        }
    }
}

using System.Collections;

using System.Windows.Forms;

namespace ADL5202_rev0
{
    /// <summary>
    /// Keeps the readback textboxes in the order they were added, so an index names a fixed grid
    /// position.
    /// </summary>
    public class textbox_read_usb_collection : CollectionBase
    {
        private readonly Form Hostform;



        public textbox_read_usb_collection(Form host)
        {
            Hostform = host;
        }

        public TextBox AddNewTextbox(int left, int top)
        {
            TextBox textbox = new TextBox();	//создаем новый объект группы элементов
            List.Add(textbox);				//вносим его в коллекцию
            textbox.Left = left;
            textbox.Top= top;
            // Count is read after the add, so Tag and the caption number start at 1 while
            // get_index starts at 0.
            textbox.Tag = Count;				//записываем в свойство Tag порядковый номер объекта в коллекции
            textbox.Text = "textbox" + Count.ToString();
            Hostform.Controls.Add(textbox);		//добавляем созданные элементы на форму
            return textbox;
        }

        public TextBox get_index(int index)
        {
            return ((TextBox)List[index]);
        }
    }
}

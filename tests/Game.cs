using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// GameField is static and shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SuperPlane.Tests
{
    /// <summary>
    /// Drives a shown Form1 the way the program does: its buttons are clicked, and its private
    /// handlers (timer tick, arrow keys, slider, link) are called by name.
    /// </summary>
    static class Game
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        public static Form1 Shown()
        {
            GameField.myQueue.Clear();
            Form1 form = new Form1();
            form.Show();
            return form;
        }

        // A new game with an empty field, the next spawn slot on the right and no block kept.
        public static Form1 Started()
        {
            Form1 form = Shown();
            Click(form, "b_start");
            GameField.topY = 0;
            GameField.left = true;
            GameField.level = 100;
            return form;
        }

        public static block Block(int x, int y)
        {
            return new block(new Point(x, y), GameField.aabbSize, HitBox.objTypes.Rectangle, GameField.speed, Color.Red);
        }

        public static T Get<T>(Form1 form, string name)
        {
            return (T)typeof(Form1).GetField(name, Private).GetValue(form);
        }

        public static object Call(Form1 form, string name, params object[] args)
        {
            return typeof(Form1).GetMethod(name, Private).Invoke(form, args);
        }

        public static void Click(Form1 form, string name)
        {
            ((Button)form.Controls.Find(name, true)[0]).PerformClick();
        }

        public static void Tick(Form1 form, int count = 1)
        {
            for (int i = 0; i < count; i++)
                Call(form, "timer1_Tick", form, EventArgs.Empty);
        }

        public static bool Key(Form1 form, Keys key)
        {
            return (bool)Call(form, "ProcessDialogKey", key);
        }
    }
}

/*
 * Turns the window into either a listening host or a sender, chosen by a radio button, from an
 * "address:port" string typed into a text box. As host it hands the parsed parts to one shared
 * server object and starts it. As sender it runs an endless loop on a pool thread that reads the
 * default microphone in tenth-of-a-second chunks and pushes each filled chunk through a client
 * channel.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.ServiceModel;
using System.ServiceModel.Description;

using System.ServiceModel.Channels;
using System.ServiceModel.Discovery;
using System.Threading;

using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework;


namespace wcftransceiver
    {
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
        {
        public MainWindow()
            {
            InitializeComponent();
            }

        private server host = new server();

        private delegate void ClientDelegate(string address, string port);
        private void Button_Click_1(object sender, RoutedEventArgs e)
            {
            // Input without a colon is ignored, and only the first two colon-separated parts are
            // used, so "host:8000:x" yields host and 8000.
            if (textbox_address.Text.Contains(':') != true) return;

            string address = textbox_address.Text.Split(':')[0];
            string port = textbox_address.Text.Split(':')[1];

            if (radiobutton_server.IsChecked == true)
                {
                // Reusing the one server field lets a later click abort the earlier host before
                // opening on the new address.
                host.address = address;
                host.port = port;

                host.hoststart();
                }
            else
                {
                ClientDelegate clientdelegate = (string a, string b) =>
                 {
                     sendwave(a, b);
                 };

                // Runs on a pool thread so the endless send loop does not block the UI. EndInvoke
                // rethrows what stopped the loop, so the user sees why sending ended.
                clientdelegate.BeginInvoke(address, port, result =>
                    {
                    try
                        {
                        clientdelegate.EndInvoke(result);
                        }
                    catch (Exception ex)
                        {
                        MessageBox.Show(ex.Message);
                        }
                    }, null);
                }
            }

        private void sendwave(string address, string port)
            {
            Microphone mic = Microphone.Default;

            if (mic == null) return;

            var transmitter = new client();
            transmitter.address = address;
            transmitter.port = port;
            transmitter.init();

            // The buffer holds exactly 0.1 s of samples, matching the 100 ms sleep below.
            var data = new byte[Microphone.Default.GetSampleSizeInBytes(TimeSpan.FromSeconds(0.1))];

            while (true)
                {
                // Pumps the XNA dispatcher, which its audio classes need when no Game loop runs.
                FrameworkDispatcher.Update();
                Microphone.Default.Start();
                int count = Microphone.Default.GetData(data);
                // Only the filled prefix is sent, so a short read gives a smaller packet and an
                // empty read sends nothing.
                if (count > 0) transmitter.Send(data.Take(count).ToArray());
                Thread.Sleep(100);
                }
            }
        }
    }

using System;
using System.Globalization;
using System.IO;

namespace RCF
{
    /// <summary>
    /// A virtual radio: the Dummy Load driver, a plain stand-in for a rig, since no rig or CAT
    /// driver is here. It keeps its state in RadioState, has the controls that the K3 emulation
    /// reads, and raises the matching event whenever a value is set. The statics describe the
    /// drivers and frequency units for the radio connection wizard.
    /// </summary>
    public class Radio : IRadio
    {
        public enum FreqFormat
        {
            Hertz,
            Kilohertz,
            Megahertz
        }

        /// <summary>
        /// One row a driver: "Brand Model,Id[,CI-V address]" and a newline. A model marked
        /// "unstable" is offered only when unstable drivers are asked for.
        /// </summary>
        public static string[] Supported()
        {
            return new string[]
            {
                "Dummy Load,-1\n",
                "HamRadioDeluxe HRDv4,0\n",
                "HamRadioDeluxe HRDv5,1\n",
                "ShortwaveLog SWLog,2\n",
                "Elecraft K3,10\n",
                "Elecraft K2-unstable,11\n",
                "Icom IC-7300,20,94\n",
                "SerialPTT Link,500\n",
                "Amp KPA500,600\n",
                "Rotator DCU1,700\n",
                "Switch KAT500,800\n",
                "Switch PANT8,801\n"
            };
        }

        /// <summary>
        /// Text that is no number comes back as it was.
        /// </summary>
        public static string ConvertFreq(FreqFormat from, FreqFormat to, string text)
        {
            decimal value;
            if (!decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                return text;
            value = value * UnitInHertz(from) / UnitInHertz(to);
            return value.ToString("0.##########", CultureInfo.InvariantCulture);
        }

        private static decimal UnitInHertz(FreqFormat format)
        {
            switch (format)
            {
                case FreqFormat.Kilohertz: return 1000m;
                case FreqFormat.Megahertz: return 1000000m;
                default: return 1m;
            }
        }

        private static readonly double[,] Bands = new double[,]
        {
            { 1800000, 2000000, 160 }, { 3500000, 4000000, 80 }, { 5250000, 5450000, 60 }, { 7000000, 7300000, 40 },
            { 10100000, 10150000, 30 }, { 14000000, 14350000, 20 }, { 18068000, 18168000, 17 }, { 21000000, 21450000, 15 },
            { 24890000, 24990000, 12 }, { 28000000, 29700000, 10 }, { 50000000, 54000000, 6 }
        };

        private RadioState _state = new RadioState();

        public event ItemDataEventHandler Frequency;
        public event ItemDataEventHandler FrequencyB;
        public event ItemDataEventHandler Smeter;
        public event ItemDataEventHandler Buttons;
        public event ItemDataEventHandler Button;
        public event ItemDataEventHandler Dropdown;
        public event ItemDataEventHandler Slider;

        /// <summary>
        /// Starts from the static frequencies and mode saved in the settings file, when it exists.
        /// </summary>
        public Radio(string settingsFile)
        {
            _state.frequency = "14200000";
            _state.button["TX"] = "0";
            _state.button["Split"] = "0";
            AddDropdown("Mode", "USB", "LSB", "USB", "CW", "FM", "AM", "DATA", "CW-R", "DATA-R");
            AddDropdown("Data Mode", "DATA", "DATA", "AFSK", "FSK", "PSK");
            AddDropdown("Antenna", "One", "One", "Two");
            _state.slider["CW Speed"] = "20";
            _state.message["CW"] = "";
            _state.message["DATA"] = "";

            if (File.Exists(settingsFile))
            {
                XmlDoc doc = new XmlDoc(settingsFile);
                if (Numeric.IsNumeric(doc.GetValue("StaticFreqRX")))
                    _state.frequency = doc.GetValue("StaticFreqRX");
                if (Numeric.IsNumeric(doc.GetValue("StaticFreqTX")))
                    _state.frequencyB = doc.GetValue("StaticFreqTX");
                if (_state.HasDropdownItem("Mode", doc.GetValue("StaticMode")))
                    _state.dropdown["Mode"] = doc.GetValue("StaticMode");
            }
            if (_state.frequencyB.Length == 0)
                _state.frequencyB = _state.frequency;
        }

        private void AddDropdown(string name, string value, params string[] items)
        {
            _state.dropdown[name] = value;
            _state.dropdownItems[name] = items;
        }

        public RadioState RadioState
        {
            get { return _state; }
        }

        public string GetFrequency()
        {
            return _state.frequency;
        }

        public string GetFrequencyB()
        {
            return _state.frequencyB;
        }

        /// <summary>
        /// The band in metres, "20" for 14 MHz; "" outside the bands.
        /// </summary>
        public string GetBand()
        {
            double hertz = Numeric.ToDouble(_state.frequency);
            for (int i = 0; i < Bands.GetLength(0); i++)
                if (hertz >= Bands[i, 0] && hertz <= Bands[i, 1])
                    return Bands[i, 2].ToString(CultureInfo.InvariantCulture);
            return "";
        }

        public string GetButton(string name)
        {
            return Get(_state.button, name);
        }

        public string GetDropdown(string name)
        {
            return Get(_state.dropdown, name);
        }

        public string GetSlider(string name)
        {
            return Get(_state.slider, name);
        }

        private static string Get(System.Collections.Generic.Dictionary<string, string> values, string name)
        {
            string value;
            return values.TryGetValue(name, out value) ? value : "";
        }

        /// <summary>
        /// "name,reading,maximum": a dummy load hears nothing.
        /// </summary>
        public string GetSmeter()
        {
            return "Smeter,0,15";
        }

        public string GetSmeterB()
        {
            return "SmeterB,0,15";
        }

        public void SetFrequency(string frequency)
        {
            _state.frequency = frequency;
            OnChanged(Frequency, "Frequency", frequency);
        }

        public void SetFrequencyB(string frequency)
        {
            _state.frequencyB = frequency;
            OnChanged(FrequencyB, "FrequencyB", frequency);
        }

        /// <summary>
        /// A control the radio does not have, or a dropdown choice it does not offer, is ignored.
        /// </summary>
        public void SetButton(string name, string value)
        {
            if (!_state.HasButton(name))
                return;
            _state.button[name] = value;
            OnChanged(Button, name, value);
        }

        public void SetDropdown(string name, string value)
        {
            if (!_state.HasDropdownItem(name, value))
                return;
            _state.dropdown[name] = value;
            OnChanged(Dropdown, name, value);
        }

        public void SetSlider(string name, string value)
        {
            if (!_state.slider.ContainsKey(name))
                return;
            _state.slider[name] = value;
            OnChanged(Slider, name, value);
        }

        /// <summary>
        /// Keeps the last message sent as CW or DATA text.
        /// </summary>
        public void SetMessage(string name, string value)
        {
            if (_state.message.ContainsKey(name))
                _state.message[name] = value;
        }

        private void OnChanged(ItemDataEventHandler handler, string item, string data)
        {
            if (handler != null)
                handler(this, new ItemDataEventArgs(item, data));
        }
    }
}

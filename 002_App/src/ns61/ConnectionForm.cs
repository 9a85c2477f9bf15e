/*
 * Lets the user connect or disconnect a device context and shows its details in polling, parameter
 * and profile controls. Callers set deviceContext and call RefreshControls. That method enables
 * the button matching the connection state and binds each view to whichever type the context
 * implements, either directly or through a ConnectionWrapper's Connection. With no context or no
 * connection, all three views are bound to null. Disposal hands the form to
 * EditorUtilities.ReleaseConnectionForm.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using App.Serializers;
using Contracts2;
using Matching;
using Records;
using Values;
using VehicleSpecs;
using ns5;
using ns12;
using ns56;
using ns57;

namespace ns61
{
    internal sealed class ConnectionForm : Form
    {
        public ConnectionForm()
        {
            EditorUtilities.InitializeConnectionForm(this);
            // Handling Disposed makes ReleaseConnectionForm run once the form is disposed.
            base.Disposed += this.OnFormDisposed;
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (Control.ModifierKeys == Keys.None && keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        internal void RefreshControls(IDeviceContext context)
        {
            // With no context both buttons are disabled, so the click handlers, which call
            // deviceContext directly, cannot be reached from the buttons.
            if (this.deviceContext == null)
            {
                this.connectButton.Enabled = false;
                this.disconnectButton.Enabled = false;
            }
            else
            {
                this.connectButton.Enabled = !this.deviceContext.IsConnected();
                this.disconnectButton.Enabled = this.deviceContext.IsConnected();
            }
            // Binding needs deviceContext to be set and the context argument to report connected.
            // The argument, not deviceContext, decides the connected state here.
            if (this.deviceContext != null && context.IsConnected())
            {
                // The casts are independent, so a context implementing several types binds several
                // views. A wrapper's Connection can then rebind the parameter and profile views
                // after the direct casts.
                ITarget target = this.deviceContext as ITarget;
                if (target != null)
                {
                    EditorUtilities.BindTarget(this.pollingControl, target);
                }
                DeviceBase device = this.deviceContext as DeviceBase;
                if (device != null)
                {
                    EditorUtilities.BindParameterDevice(this.parameterControl, device);
                }
                VehicleData data = this.deviceContext as VehicleData;
                if (data != null)
                {
                    EditorUtilities.BindVehicleData(data, this.profileControl);
                }
                ConnectionWrapper wrapper = this.deviceContext as ConnectionWrapper;
                if (wrapper != null)
                {
                    DeviceBase wrappedDevice = wrapper.Connection as DeviceBase;
                    if (wrappedDevice != null)
                    {
                        EditorUtilities.BindParameterDevice(this.parameterControl, wrappedDevice);
                    }
                    VehicleData wrappedData = wrapper.Connection as VehicleData;
                    if (wrappedData != null)
                    {
                        EditorUtilities.BindVehicleData(wrappedData, this.profileControl);
                    }
                }
                return;
            }
            // Binding null to all three views covers both a missing context and a disconnected
            // one.
            EditorUtilities.BindTarget(this.pollingControl, null);
            EditorUtilities.BindParameterDevice(this.parameterControl, null);
            EditorUtilities.BindVehicleData(null, this.profileControl);
        }

        internal void OnConnectClick(object sender, EventArgs e)
        {
            this.deviceContext.Connect();
        }

        internal void OnDisconnectClick(object sender, EventArgs e)
        {
            this.deviceContext.Disconnect();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void OnFormDisposed(object sender, EventArgs e)
        {
            EditorUtilities.ReleaseConnectionForm(this, null);
        }

        internal IDeviceContext deviceContext;

        private IContainer components;

        internal Panel actionPanel;

        internal Button disconnectButton;

        internal Button connectButton;

        internal FileBrowserControl fileBrowser;

        internal PollingControl pollingControl;

        internal ParameterControl parameterControl;

        internal ProfileControl profileControl;
    }
}

/*
 * Extends the Form40 dialog for reading from a connected controller or vehicle interface.
 * ExecuteOperation takes the inherited mADL connection as an EcuConnection or a
 * CanProtocolInterface, unwrapping a ConnectionWrapper once if needed. It then either runs a
 * firmware update behind a modal progress form, or archives the device's attachments, checks the
 * device and returns an early result code, before handing over to the base operation.
 * RefreshControllers settles the vehicle identity, prompting for a VIN when the read one is
 * unusable, stores it in the vehicle settings and shows its description in statusLabel. The
 * settings' read folder serves both as the output path and as the record of the last read file's
 * folder.
 */
using App.Annotations;
using App.Contracts;
using ns60;
using ns0;
using ns15;
using ns19;
using ns2;
using ns26;
using ns27;
using ns29;
using ns45;
using ns46;
using ns50;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace ns52
{
    internal sealed class Form41 : Form40
    {
        /// <summary>
        /// Known controllers; used to accept or reject an ECU connection and to map a serial string
        /// to an address in ParseAddress.
        /// </summary>
        private readonly ControllerList controllers;
        /// <summary>
        /// Target for attachment archives; its dataFolder decides where interface records are
        /// written.
        /// </summary>
        private readonly ArchiveWriter archiveWriter;
        private IContainer components;
        internal Label statusLabel;

        public Form41(IConnectionSource connectionSource, IConverterHost converterHost, ControllerList controllers, ArchiveWriter archiveWriter, Func<IList<int>, bool> selector) : base(connectionSource, converterHost, selector)
        {
            // The base constructor has already run by the time this check throws, and the
            // exception carries no parameter name.
            if (controllers == null || archiveWriter == null)
            {
                throw new ArgumentNullException();
            }
            // Runs before statusLabel is touched below, so the label is set up before its text is
            // cleared and it is made visible.
            EditorUtilities.AddReaderStatusLabel(this);
            this.controllers = controllers;
            this.archiveWriter = archiveWriter;
            this.statusLabel.Text = null;
            this.statusLabel.Visible = true;
        }

        protected override void ResetState()
        {
            // The label is cleared before the base reset so a stale vehicle description is not
            // left showing.
            this.statusLabel.Text = null;
            base.ResetState();
        }

        protected override Form39.ExecutionResult ExecuteOperation(ImportMode mode)
        {
            // Both casts are tried; if the connection matches neither type and is a
            // ConnectionWrapper, its inner connection is tried instead, one level deep only.
            EcuConnection ecuConnection = this.mADL as EcuConnection;
            CanProtocolInterface vehicleConnection = this.mADL as CanProtocolInterface;
            if (ecuConnection == null && vehicleConnection == null && this.mADL is ConnectionWrapper)
            {
                ecuConnection = ((ConnectionWrapper)this.mADL).connection as EcuConnection;
                vehicleConnection = ((ConnectionWrapper)this.mADL).connection as CanProtocolInterface;
            }
            // The ECU branch wins whenever the resolved connection is an EcuConnection; the
            // vehicle branch is only tried otherwise.
            if (ecuConnection != null)
            {
                // In these modes the work runs on a background worker while a modal progress form
                // blocks the dialog. The completion handler calls SetProgressDone with true to
                // release it, and the method then returns without reaching the base operation:
                // const_1, or UpdateFailed when the update threw.
                if (mode == ImportMode.const_4 || mode == ImportMode.const_3 || (mode >= ImportMode.const_5 && (EditorUtilities.IsFirmwareOutdated(ecuConnection) || ecuConnection.method_7())))
                {
                    // The progress form is marked not done before the worker starts, so it cannot
                    // be released before the update has run.
                    ns29.ProgressForm progressForm = new ns29.ProgressForm();
                    EditorUtilities.SetProgressDone(progressForm, false);
                    Exception error = null;
                    BackgroundWorker backgroundWorker = new BackgroundWorker();
                    backgroundWorker.DoWork += (sender, e) => EditorUtilities.UpdateFirmware(progressForm, ecuConnection);
                    // The worker is started from the UI thread, so this handler runs there once
                    // the update ends; error is therefore set before ShowDialog returns and is
                    // read.
                    backgroundWorker.RunWorkerCompleted += (sender, e) => { error = e.Error; EditorUtilities.SetProgressDone(progressForm, true); };
                    backgroundWorker.RunWorkerAsync();
                    progressForm.ShowDialog();
                    return error == null ? Form39.ExecutionResult.const_1 : Form39.ExecutionResult.UpdateFailed;
                }
                // Reached with the firmware current. Any mode below const_5 that is not const_3 or
                // const_4 skips these checks and goes straight to the base operation.
                if (mode >= ImportMode.const_5)
                {
                    IAttachment[] attachments;
                    // Attachments are archived under the device identity when they can be read,
                    // and the archive is saved even if the device is then rejected below.
                    if (ecuConnection.method_14(out attachments))
                    {
                        EditorUtilities.smethod_2155(this.archiveWriter, new ArchiveInfo(ecuConnection.imethod_7(), attachments, EditorUtilities.InterfaceRecordsFolder(this.archiveWriter.dataFolder)));
                        EditorUtilities.SaveArchive(this.archiveWriter);
                    }
                    // A device that the controller list does not accept stops here with const_4.
                    if (!this.controllers.method_2(ecuConnection.imethod_7()))
                    {
                        return Form39.ExecutionResult.const_4;
                    }
                    EditorUtilities.smethod_947(ecuConnection, EditorUtilities.smethod_1080(this.controllers.method_1(ecuConnection.imethod_7())));
                    ControllerEntry entry = this.controllers.method_1(ecuConnection.imethod_7());
                    BlockTable table;
                    // Requests table entries for three categories at once; a failed read gives
                    // const_5.
                    if (!ecuConnection.method_15(out table, new Collection<byte>
                    {
                        Category.class2567_1.byte_0,
                        Category.class2567_2.byte_0,
                        Category.class2567_3.byte_0
                    }, EditorUtilities.smethod_1080(entry)))
                    {
                        return Form39.ExecutionResult.const_5;
                    }
                    // Each of the three entries must have int_1 at least int_0; for example int_0
                    // = 5 and int_1 = 3 gives const_5.
                    if (table[Category.class2567_1.byte_0].int_1 < table[Category.class2567_1.byte_0].int_0)
                    {
                        return Form39.ExecutionResult.const_5;
                    }
                    if (table[Category.class2567_2.byte_0].int_1 < table[Category.class2567_2.byte_0].int_0)
                    {
                        return Form39.ExecutionResult.const_5;
                    }
                    if (table[Category.class2567_3.byte_0].int_1 < table[Category.class2567_3.byte_0].int_0)
                    {
                        return Form39.ExecutionResult.const_5;
                    }
                    TimeSpan zero;
                    // const_6 is returned only when the TimeSpan read succeeds and is exactly
                    // zero; a failed read or any non-zero span falls through to the base
                    // operation.
                    if (ecuConnection.vmethod_5(out zero) && zero.Ticks == 0L)
                    {
                        return Form39.ExecutionResult.const_6;
                    }
                }
            }
            else
            {
                if (vehicleConnection != null)
                {
                    // Unlike the ECU branch, const_4 does not start an update here; only const_3,
                    // or const_5 and above with an update needed, do.
                    if (mode == ImportMode.const_3 || (mode >= ImportMode.const_5 && EditorUtilities.NeedsFirmwareUpdate(vehicleConnection)))
                    {
                        ns29.ProgressForm progressForm = new ns29.ProgressForm();
                        EditorUtilities.SetProgressDone(false, progressForm);
                        Exception error = null;
                        BackgroundWorker backgroundWorker2 = new BackgroundWorker();
                        backgroundWorker2.DoWork += (sender, e) => EditorUtilities.UpdateFirmware(progressForm, vehicleConnection);
                        backgroundWorker2.RunWorkerCompleted += (sender, e) => { error = e.Error; EditorUtilities.SetProgressDone(true, progressForm); };
                        backgroundWorker2.RunWorkerAsync();
                        progressForm.ShowDialog();
                        return error == null ? Form39.ExecutionResult.const_1 : Form39.ExecutionResult.UpdateFailed;
                    }
                    MemoryLayout layout;
                    // The return value is ignored; layout is checked for null before its three
                    // values are copied into the archive info.
                    vehicleConnection.method_14(out layout);
                    IAttachment[] array;
                    if (vehicleConnection.method_15(out array))
                    {
                        ArchiveInfo archiveInfo = new ArchiveInfo(vehicleConnection.imethod_7(), array, EditorUtilities.InterfaceRecordsFolder(this.archiveWriter.dataFolder));
                        if (layout != null)
                        {
                            archiveInfo.uint_0 = layout.method_0();
                            archiveInfo.uint_1 = layout.method_2();
                            archiveInfo.uint_2 = layout.method_4();
                        }
                        EditorUtilities.smethod_2155(this.archiveWriter, archiveInfo);
                        EditorUtilities.SaveArchive(this.archiveWriter);
                    }
                    // Called whether or not attachments were archived.
                    EditorUtilities.KeepInterfaceOpen(vehicleConnection);
                    uint num;
                    if (EditorUtilities.TryGetInterfaceRevision(out num, vehicleConnection))
                    {
                        // The revision is cut to 16 bits without a check, so 70000 would be stored
                        // as 4464; uint.Parse throws if the identity is not a plain decimal number
                        // within uint range.
                        EditorUtilities.SaveInterfaceRevision((ushort)num, uint.Parse(vehicleConnection.imethod_7()));
                    }
                    TimeSpan timeSpan;
                    if (vehicleConnection.vmethod_3(out timeSpan) && timeSpan.Ticks == 0L)
                    {
                        return Form39.ExecutionResult.const_6;
                    }
                }
                else
                {
                    // Connections of neither type never reach the base operation; the result is
                    // only const_2 or const_0.
                    if (this.mADL.imethod_4())
                    {
                        return Form39.ExecutionResult.const_2;
                    }
                    return Form39.ExecutionResult.const_0;
                }
            }
            // Reached only after all the ECU or vehicle checks above have passed.
            return base.ExecuteOperation(mode);
        }

        protected override void RefreshControllers()
        {
            SessionLauncher launcher = new SessionLauncher(this.mADL, this.hyper);
            // Logs the selected controllers before the vehicle identity is worked out.
            launcher.LogControllers(this.selectedControllers, null);
            ModelOption option = new ModelOption(this.selectedControllers);
            SoftwareVersion version = new SoftwareVersion(EditorUtilities.GetVehicleVin(this.selectedControllers));
            // A role const_4 module whose OS number is in this list suppresses the VIN prompt
            // below.
            List<ushort> list = new List<ushort>
            {
                10010,
                11080,
                31030,
                31020
            };
            ModuleDescriptor module = this.selectedControllers.FindByRole(ModuleKind.const_4);
            bool flag = module != null && list.Contains(EditorUtilities.ParseOsNumber(module));
            // The prompt is needed when the VIN is malformed or ends in "SCT!".
            if (version.IsMalformed() || version.ToString().EndsWith("SCT!"))
            {
                if (!flag)
                {
                    VinLicenseForm form = new VinLicenseForm();
                    // The choices offered are the VINs of vehicles already stored in the vehicle
                    // settings.
                    IList<ModelOption> options = EditorUtilities.GetReadVehicles(EditorUtilities.GetVehicleSettings());
                    List<string> names = new List<string>();
                    foreach (ModelOption current in options)
                    {
                        names.Add(current.vin);
                    }
                    EditorUtilities.AddVinChoices(form, names);
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        // Vin is set to whatever was entered, but the version and option only
                        // change when it is not empty.
                        this.Vin = EditorUtilities.GetEnteredVin(form);
                        if (!string.IsNullOrEmpty(this.Vin))
                        {
                            version = new SoftwareVersion(this.Vin);
                            option.vin = this.Vin;
                        }
                    }
                }
            }
            // Runs whether or not the prompt was shown, so the settings always get the current
            // option added to the stored vehicle list.
            EditorUtilities.GetVehicleSettings().SetVehicles(ModelListBuilder.WithVehicle(EditorUtilities.GetReadVehicles(EditorUtilities.GetVehicleSettings()), option));
            this.statusLabel.Text = version.GetDescription();
            base.RefreshControllers();
        }

        protected override void ApplyControllerData(ref EcuProtocol protocol, ModuleDescriptor module)
        {
            // Only this one combination of protocol kind, request value 16 and vehicle family name
            // swaps the protocol; the base then receives the possibly replaced protocol by
            // reference.
            if (module.protocol.GetKind() == ns8.ModuleKind.flag_1 && module.triggerMethod.ecuRequest == 16 && EditorUtilities.GetVehicleFamily(new SoftwareVersion(module.method_0())).name == "GM_V8_97_98")
            {
                protocol = EcuProtocolFactory.Create(ItemKind.const_39);
            }
            base.ApplyControllerData(ref protocol, module);
        }

        protected override ushort ParseAddress(string address)
        {
            // Linear search with exact string equality; the first controller whose serial matches
            // wins, and with no match the base parses the address.
            foreach (ControllerEntry current in this.controllers)
            {
                if (EditorUtilities.GetControllerSerial(current) == address)
                {
                    return EditorUtilities.ToUInt16(EditorUtilities.GetControllerKindCode(current));
                }
            }
            return base.ParseAddress(address);
        }

        protected override string GetOutputPath()
        {
            return EditorUtilities.GetReadFolder(EditorUtilities.GetVehicleSettings());
        }

        protected override void OnFileRead(string fileName)
        {
            // A bare file name such as "data.bin" yields an empty directory, and a root path
            // yields null; both leave the stored read folder unchanged.
            string directoryName = Path.GetDirectoryName(fileName);
            if (!string.IsNullOrEmpty(directoryName))
            {
                EditorUtilities.SetReadFolder(EditorUtilities.GetVehicleSettings(), directoryName);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

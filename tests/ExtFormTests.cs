/*
 * Checks generated script text end to end, from XML schema through both factories: the User schema
 * in the Schema folder, small schemas in temporary folders, a replaced control registration,
 * nested columns and string escaping. Assertions match exact substrings, so changing key order or
 * spacing in the generators breaks them.
 */
using System;
using System.IO;
using ExtjsForm;
using ExtjsForm.ExtForm;
using ExtjsForm.SchemaProvider;
using Xunit;

namespace ExtjsTests
{
    public class ExtFormTests
    {
        /// <summary>
        /// Every schema read here is named User and no request values are passed.
        /// </summary>
        private static string Generate(string formType, string folder, IControlTypeFactory controls)
        {
            return new ExtGeneratorFactory(new XmlSchemaProvider(folder, controls)).GetGenerator(formType).Generate("User", null);
        }

        private static string Folder(string xml)
        {
            // A unique folder per call keeps tests apart; its path is absolute, so Path.Combine in
            // the provider ignores the base directory.
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            System.IO.File.WriteAllText(Path.Combine(folder, "User.xml"), xml);
            return folder;
        }

        [Fact]
        public void FormOfUserSchema()
        {
            var script = Generate("Form", "Schema", new ExtControlFactory());
            // fileUpload: true means some column of the User schema uses the File control.
            Assert.StartsWith("new Ext.form.FormPanel({title: \"Users\", url: \"/Demo/Submit\", detailsUrl: \"/Demo/Details\", fileUpload: true, layout: 'column', items: [{columnWidth: .5, layout: 'form', items: [{xtype: 'textfield', name: \"Name\", fieldLabel: \"Name\", allowBlank: false}]}", script);
            Assert.Contains("{xtype: 'radio', name: \"Gender\", boxLabel: \"Male\", inputValue: \"Male\"}, {xtype: 'radio', name: \"Gender\", boxLabel: \"Female\"", script);
            Assert.Contains("new Ext.data.HttpProxy({url: \"/Demo/GetProvince\", method: 'POST'}), fields: ['Text', 'Value']}), displayField: 'Text', valueField: 'Value', hiddenName: \"Nation\"", script);
            Assert.EndsWith("{columnWidth: 1, layout: 'form', items: [{xtype: 'textarea', name: \"Introduction\", fieldLabel: \"Introduction\", allowBlank: true}]}]})", script);
        }

        [Fact]
        public void GridOfUserSchema()
        {
            var script = Generate("Grid", "Schema", new ExtControlFactory());
            // deleteUrl: "" is what Quote gives for a DeleteUrl that is null or empty.
            Assert.StartsWith("new Ext.grid.GridPanel({title: \"Users\", deleteUrl: \"\", store: new Ext.data.JsonStore({proxy: new Ext.data.HttpProxy({url: \"/Demo/Load\", method: 'POST'}), root: 'rows', totalProperty: 'total', fields: [\"Name\", \"CardID\", \"Birthday\", ", script);
            Assert.Contains("columns: [{header: \"Name\", dataIndex: \"Name\"}, {header: \"Card ID\", dataIndex: \"CardID\"}, ", script);
        }

        /// <summary>
        /// Minimal control that ignores the column and asks for a full row.
        /// </summary>
        public class Slider : IControlType
        {
            public string Name { get { return "Slider"; } }
            public bool EntireRow { get { return true; } }
            public bool FileUpload { get { return false; } }

            public string Render(IColumn column)
            {
                return "{xtype: 'slider'}";
            }
        }

        [Fact]
        public void RegisteredControlRendersColumns()
        {
            var controls = new ExtControlFactory();
            // Registering under TextField replaces the default, so columns without a Control
            // attribute render as this slider at width 1.
            controls.RegisterControlType("TextField", typeof(Slider));
            Assert.Contains("{columnWidth: 1, layout: 'form', items: [{xtype: 'slider'}]}", Generate("Form", "Schema", controls));
        }

        [Fact]
        public void DefaultsOrderEntireRowAndAttributes()
        {
            // B has Order 1, so it comes first though written second; A sets only Name, Order and
            // EntireRow, so its label and indexes fall back to A.
            var folder = Folder("<schema><FormAttributes frame='true' /><GridAttributes height='300' /><column Name='A' Order='2' EntireRow='true'><DetailAttributes anchor='1' /><ListAttributes width='80' /></column>"
                + "<column Name='B' Order='1' Label='Bee' DataIndexInList='b1' DataIndexInDetail='b2' AllowNull='false' Modifiable='false' Length='5' DefaultValue='x' /></schema>");
            // B shows every optional key in Render's order; A gets width 1 and its anchor raw;
            // frame closes the panel, after items.
            Assert.EndsWith("[{columnWidth: .5, layout: 'form', items: [{xtype: 'textfield', name: \"b2\", fieldLabel: \"Bee\", allowBlank: false, maxLength: 5, value: \"x\", readOnly: true}]}, "
                + "{columnWidth: 1, layout: 'form', items: [{xtype: 'textfield', name: \"A\", fieldLabel: \"A\", allowBlank: true, anchor: 1}]}], frame: true})", Generate("Form", folder, new ExtControlFactory()));
            // The grid uses b1, the list index, and appends width and height raw.
            Assert.EndsWith("fields: [\"b1\", \"A\"]}), columns: [{header: \"Bee\", dataIndex: \"b1\"}, {header: \"A\", dataIndex: \"A\", width: 80}], height: 300})", Generate("Grid", folder, new ExtControlFactory()));
        }

        [Fact]
        public void NestedColumnsBelongToTheirColumn()
        {
            // A1 sits inside A, so the schema holds only A and B at the top level.
            var schema = new XmlSchemaProvider(Folder("<schema><column Name='A'><column Name='A1' /></column><column Name='B' /></schema>"), new ExtControlFactory()).GetSchema("User", null);
            Assert.Equal(2, schema.Columns.Length);
            Assert.Equal("A1", schema.Columns[0].Columns[0].Name);
        }

        [Fact]
        public void StringsAreEscaped()
        {
            // The entities give Title a quote, a newline and a less-than sign, and Items holds an
            // apostrophe.
            var script = Generate("Form", Folder("<schema Title='\"a&#10;&lt;'><column Name='A' Control='RadioGroup' Items=\"it's,b\" /></schema>"), new ExtControlFactory());
            Assert.StartsWith("new Ext.form.FormPanel({title: \"\\\"a\\n\\u003c\"", script);
            Assert.Contains("boxLabel: \"it\\u0027s\"", script);
        }
    }
}

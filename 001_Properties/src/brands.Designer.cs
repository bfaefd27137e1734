namespace AutoService
{
    partial class brands
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(brands));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.other = new System.Windows.Forms.Button();
            this.zaz = new System.Windows.Forms.Button();
            this.gaz = new System.Windows.Forms.Button();
            this.azlk = new System.Windows.Forms.Button();
            this.lada = new System.Windows.Forms.Button();
            this.volvo = new System.Windows.Forms.Button();
            this.volkswagen = new System.Windows.Forms.Button();
            this.toyota = new System.Windows.Forms.Button();
            this.tesla = new System.Windows.Forms.Button();
            this.suzuki = new System.Windows.Forms.Button();
            this.subaru = new System.Windows.Forms.Button();
            this.ssangyong = new System.Windows.Forms.Button();
            this.smart = new System.Windows.Forms.Button();
            this.skoda = new System.Windows.Forms.Button();
            this.seat = new System.Windows.Forms.Button();
            this.saab = new System.Windows.Forms.Button();
            this.renault = new System.Windows.Forms.Button();
            this.porsche = new System.Windows.Forms.Button();
            this.peugeot = new System.Windows.Forms.Button();
            this.opel = new System.Windows.Forms.Button();
            this.nissan = new System.Windows.Forms.Button();
            this.mitsubishi = new System.Windows.Forms.Button();
            this.mini = new System.Windows.Forms.Button();
            this.mg = new System.Windows.Forms.Button();
            this.mercedes = new System.Windows.Forms.Button();
            this.mazda = new System.Windows.Forms.Button();
            this.lotus = new System.Windows.Forms.Button();
            this.lexus = new System.Windows.Forms.Button();
            this.landrover = new System.Windows.Forms.Button();
            this.lancia = new System.Windows.Forms.Button();
            this.kia = new System.Windows.Forms.Button();
            this.jeep = new System.Windows.Forms.Button();
            this.jaguar = new System.Windows.Forms.Button();
            this.iveco = new System.Windows.Forms.Button();
            this.isuzu = new System.Windows.Forms.Button();
            this.infiniti = new System.Windows.Forms.Button();
            this.hyundai = new System.Windows.Forms.Button();
            this.hummer = new System.Windows.Forms.Button();
            this.greatwall = new System.Windows.Forms.Button();
            this.geely = new System.Windows.Forms.Button();
            this.dodge = new System.Windows.Forms.Button();
            this.daewoo = new System.Windows.Forms.Button();
            this.dacia = new System.Windows.Forms.Button();
            this.chrysler = new System.Windows.Forms.Button();
            this.chery = new System.Windows.Forms.Button();
            this.bentley = new System.Windows.Forms.Button();
            this.acura = new System.Windows.Forms.Button();
            this.romeo = new System.Windows.Forms.Button();
            this.honda = new System.Windows.Forms.Button();
            this.ford = new System.Windows.Forms.Button();
            this.fiat = new System.Windows.Forms.Button();
            this.daihatsu = new System.Windows.Forms.Button();
            this.citroen = new System.Windows.Forms.Button();
            this.chevrolet = new System.Windows.Forms.Button();
            this.cadillac = new System.Windows.Forms.Button();
            this.bmw = new System.Windows.Forms.Button();
            this.audi = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.other);
            this.groupBox1.Controls.Add(this.zaz);
            this.groupBox1.Controls.Add(this.gaz);
            this.groupBox1.Controls.Add(this.azlk);
            this.groupBox1.Controls.Add(this.lada);
            this.groupBox1.Controls.Add(this.volvo);
            this.groupBox1.Controls.Add(this.volkswagen);
            this.groupBox1.Controls.Add(this.toyota);
            this.groupBox1.Controls.Add(this.tesla);
            this.groupBox1.Controls.Add(this.suzuki);
            this.groupBox1.Controls.Add(this.subaru);
            this.groupBox1.Controls.Add(this.ssangyong);
            this.groupBox1.Controls.Add(this.smart);
            this.groupBox1.Controls.Add(this.skoda);
            this.groupBox1.Controls.Add(this.seat);
            this.groupBox1.Controls.Add(this.saab);
            this.groupBox1.Controls.Add(this.renault);
            this.groupBox1.Controls.Add(this.porsche);
            this.groupBox1.Controls.Add(this.peugeot);
            this.groupBox1.Controls.Add(this.opel);
            this.groupBox1.Controls.Add(this.nissan);
            this.groupBox1.Controls.Add(this.mitsubishi);
            this.groupBox1.Controls.Add(this.mini);
            this.groupBox1.Controls.Add(this.mg);
            this.groupBox1.Controls.Add(this.mercedes);
            this.groupBox1.Controls.Add(this.mazda);
            this.groupBox1.Controls.Add(this.lotus);
            this.groupBox1.Controls.Add(this.lexus);
            this.groupBox1.Controls.Add(this.landrover);
            this.groupBox1.Controls.Add(this.lancia);
            this.groupBox1.Controls.Add(this.kia);
            this.groupBox1.Controls.Add(this.jeep);
            this.groupBox1.Controls.Add(this.jaguar);
            this.groupBox1.Controls.Add(this.iveco);
            this.groupBox1.Controls.Add(this.isuzu);
            this.groupBox1.Controls.Add(this.infiniti);
            this.groupBox1.Controls.Add(this.hyundai);
            this.groupBox1.Controls.Add(this.hummer);
            this.groupBox1.Controls.Add(this.greatwall);
            this.groupBox1.Controls.Add(this.geely);
            this.groupBox1.Controls.Add(this.dodge);
            this.groupBox1.Controls.Add(this.daewoo);
            this.groupBox1.Controls.Add(this.dacia);
            this.groupBox1.Controls.Add(this.chrysler);
            this.groupBox1.Controls.Add(this.chery);
            this.groupBox1.Controls.Add(this.bentley);
            this.groupBox1.Controls.Add(this.acura);
            this.groupBox1.Controls.Add(this.romeo);
            this.groupBox1.Controls.Add(this.honda);
            this.groupBox1.Controls.Add(this.ford);
            this.groupBox1.Controls.Add(this.fiat);
            this.groupBox1.Controls.Add(this.daihatsu);
            this.groupBox1.Controls.Add(this.citroen);
            this.groupBox1.Controls.Add(this.chevrolet);
            this.groupBox1.Controls.Add(this.cadillac);
            this.groupBox1.Controls.Add(this.bmw);
            this.groupBox1.Controls.Add(this.audi);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(810, 3790);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Світові виробники";
            // 
            // other
            // 
            this.other.Image = global::AutoService.Properties.Resources.junkvehiclescrap1_1;
            this.other.Location = new System.Drawing.Point(542, 3587);
            this.other.Name = "other";
            this.other.Size = new System.Drawing.Size(262, 192);
            this.other.TabIndex = 55;
            this.other.Text = "Інша марка";
            this.other.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.other.UseVisualStyleBackColor = true;
            this.other.Click += new System.EventHandler(this.other_Click);
            // 
            // zaz
            // 
            this.zaz.Image = global::AutoService.Properties.Resources.kisspng_zaporizhia_car_zaz_chery_daewoo_lanos_chance_5acc4c47299b88_2500561815233383111704;
            this.zaz.Location = new System.Drawing.Point(274, 3587);
            this.zaz.Name = "zaz";
            this.zaz.Size = new System.Drawing.Size(262, 192);
            this.zaz.TabIndex = 54;
            this.zaz.Text = "ЗАЗ";
            this.zaz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.zaz.UseVisualStyleBackColor = true;
            this.zaz.Click += new System.EventHandler(this.zaz_Click);
            // 
            // gaz
            // 
            this.gaz.Image = global::AutoService.Properties.Resources._1200px_GAZ_Logo_svg;
            this.gaz.Location = new System.Drawing.Point(6, 3587);
            this.gaz.Name = "gaz";
            this.gaz.Size = new System.Drawing.Size(262, 192);
            this.gaz.TabIndex = 53;
            this.gaz.Text = "ГАЗ";
            this.gaz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.gaz.UseVisualStyleBackColor = true;
            this.gaz.Click += new System.EventHandler(this.gaz_Click);
            // 
            // azlk
            // 
            this.azlk.Image = global::AutoService.Properties.Resources.Logo_of_Moskvich_svg;
            this.azlk.Location = new System.Drawing.Point(542, 3388);
            this.azlk.Name = "azlk";
            this.azlk.Size = new System.Drawing.Size(262, 192);
            this.azlk.TabIndex = 52;
            this.azlk.Text = "Москвич";
            this.azlk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.azlk.UseVisualStyleBackColor = true;
            this.azlk.Click += new System.EventHandler(this.azlk_Click);
            // 
            // lada
            // 
            this.lada.Image = global::AutoService.Properties.Resources.Lada_logo_blue_1366x768;
            this.lada.Location = new System.Drawing.Point(274, 3388);
            this.lada.Name = "lada";
            this.lada.Size = new System.Drawing.Size(262, 192);
            this.lada.TabIndex = 51;
            this.lada.Text = "Lada";
            this.lada.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lada.UseVisualStyleBackColor = true;
            this.lada.Click += new System.EventHandler(this.lada_Click);
            // 
            // volvo
            // 
            this.volvo.Image = global::AutoService.Properties.Resources.Volvo_logo_2014_1920x1080;
            this.volvo.Location = new System.Drawing.Point(6, 3388);
            this.volvo.Name = "volvo";
            this.volvo.Size = new System.Drawing.Size(262, 192);
            this.volvo.TabIndex = 50;
            this.volvo.Text = "Volvo";
            this.volvo.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.volvo.UseVisualStyleBackColor = true;
            this.volvo.Click += new System.EventHandler(this.volvo_Click);
            // 
            // volkswagen
            // 
            this.volkswagen.Image = global::AutoService.Properties.Resources.Volkswagen_emblem_2014_1920x1080;
            this.volkswagen.Location = new System.Drawing.Point(542, 3190);
            this.volkswagen.Name = "volkswagen";
            this.volkswagen.Size = new System.Drawing.Size(262, 192);
            this.volkswagen.TabIndex = 49;
            this.volkswagen.Text = "Volkswagen";
            this.volkswagen.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.volkswagen.UseVisualStyleBackColor = true;
            this.volkswagen.Click += new System.EventHandler(this.volkswagen_Click);
            // 
            // toyota
            // 
            this.toyota.Image = global::AutoService.Properties.Resources.png_transparent_toyota_logo_toyota_rav4_car_honda_logo_and_use_toyota_logo_miscellaneous_emblem_text22;
            this.toyota.Location = new System.Drawing.Point(274, 3190);
            this.toyota.Name = "toyota";
            this.toyota.Size = new System.Drawing.Size(262, 192);
            this.toyota.TabIndex = 48;
            this.toyota.Text = "Toyota";
            this.toyota.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toyota.UseVisualStyleBackColor = true;
            this.toyota.Click += new System.EventHandler(this.toyota_Click);
            // 
            // tesla
            // 
            this.tesla.Image = global::AutoService.Properties.Resources.Tesla_logo;
            this.tesla.Location = new System.Drawing.Point(6, 3190);
            this.tesla.Name = "tesla";
            this.tesla.Size = new System.Drawing.Size(262, 192);
            this.tesla.TabIndex = 47;
            this.tesla.Text = "Tesla";
            this.tesla.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tesla.UseVisualStyleBackColor = true;
            this.tesla.Click += new System.EventHandler(this.tesla_Click);
            // 
            // suzuki
            // 
            this.suzuki.Image = global::AutoService.Properties.Resources._1280px_Suzuki_logo_2_svg;
            this.suzuki.Location = new System.Drawing.Point(542, 2993);
            this.suzuki.Name = "suzuki";
            this.suzuki.Size = new System.Drawing.Size(262, 192);
            this.suzuki.TabIndex = 46;
            this.suzuki.Text = "Suzuki";
            this.suzuki.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.suzuki.UseVisualStyleBackColor = true;
            this.suzuki.Click += new System.EventHandler(this.suzuki_Click);
            // 
            // subaru
            // 
            this.subaru.Image = global::AutoService.Properties.Resources.subaru_logo_2003;
            this.subaru.Location = new System.Drawing.Point(274, 2993);
            this.subaru.Name = "subaru";
            this.subaru.Size = new System.Drawing.Size(262, 192);
            this.subaru.TabIndex = 45;
            this.subaru.Text = "Subaru";
            this.subaru.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.subaru.UseVisualStyleBackColor = true;
            this.subaru.Click += new System.EventHandler(this.subaru_Click);
            // 
            // ssangyong
            // 
            this.ssangyong.Image = global::AutoService.Properties.Resources.ssangyong_logo_png_transparent;
            this.ssangyong.Location = new System.Drawing.Point(6, 2993);
            this.ssangyong.Name = "ssangyong";
            this.ssangyong.Size = new System.Drawing.Size(262, 192);
            this.ssangyong.TabIndex = 44;
            this.ssangyong.Text = "SsangYong";
            this.ssangyong.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ssangyong.UseVisualStyleBackColor = true;
            this.ssangyong.Click += new System.EventHandler(this.ssangyong_Click);
            // 
            // smart
            // 
            this.smart.Image = global::AutoService.Properties.Resources.png_clipart_smart_fortwo_car_logo_mercedes_benz_car_emblem_text22;
            this.smart.Location = new System.Drawing.Point(542, 2793);
            this.smart.Name = "smart";
            this.smart.Size = new System.Drawing.Size(262, 192);
            this.smart.TabIndex = 43;
            this.smart.Text = "Smart";
            this.smart.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.smart.UseVisualStyleBackColor = true;
            this.smart.Click += new System.EventHandler(this.smart_Click);
            // 
            // skoda
            // 
            this.skoda.Image = global::AutoService.Properties.Resources.Škoda_svg;
            this.skoda.Location = new System.Drawing.Point(274, 2794);
            this.skoda.Name = "skoda";
            this.skoda.Size = new System.Drawing.Size(262, 192);
            this.skoda.TabIndex = 42;
            this.skoda.Text = "Skoda";
            this.skoda.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.skoda.UseVisualStyleBackColor = true;
            this.skoda.Click += new System.EventHandler(this.skoda_Click);
            // 
            // seat
            // 
            this.seat.Image = global::AutoService.Properties.Resources.SEAT_logo__2012_;
            this.seat.Location = new System.Drawing.Point(6, 2794);
            this.seat.Name = "seat";
            this.seat.Size = new System.Drawing.Size(262, 192);
            this.seat.TabIndex = 41;
            this.seat.Text = "Seat";
            this.seat.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.seat.UseVisualStyleBackColor = true;
            this.seat.Click += new System.EventHandler(this.seat_Click);
            // 
            // saab
            // 
            this.saab.Image = global::AutoService.Properties.Resources.saab_2_logo_png_transparent;
            this.saab.Location = new System.Drawing.Point(542, 2596);
            this.saab.Name = "saab";
            this.saab.Size = new System.Drawing.Size(262, 192);
            this.saab.TabIndex = 40;
            this.saab.Text = "SAAB";
            this.saab.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.saab.UseVisualStyleBackColor = true;
            this.saab.Click += new System.EventHandler(this.saab_Click);
            // 
            // renault
            // 
            this.renault.Image = global::AutoService.Properties.Resources.Без_названия;
            this.renault.Location = new System.Drawing.Point(274, 2596);
            this.renault.Name = "renault";
            this.renault.Size = new System.Drawing.Size(262, 192);
            this.renault.TabIndex = 39;
            this.renault.Text = "Renault";
            this.renault.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.renault.UseVisualStyleBackColor = true;
            this.renault.Click += new System.EventHandler(this.renault_Click);
            // 
            // porsche
            // 
            this.porsche.Image = global::AutoService.Properties.Resources.Porsche_Logo;
            this.porsche.Location = new System.Drawing.Point(6, 2596);
            this.porsche.Name = "porsche";
            this.porsche.Size = new System.Drawing.Size(262, 192);
            this.porsche.TabIndex = 38;
            this.porsche.Text = "Porsche";
            this.porsche.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.porsche.UseVisualStyleBackColor = true;
            this.porsche.Click += new System.EventHandler(this.porsche_Click);
            // 
            // peugeot
            // 
            this.peugeot.Image = global::AutoService.Properties.Resources.png_transparent_peugeot_508_car_peugeot_5008_logo_peugeot_angle_mammal_text;
            this.peugeot.Location = new System.Drawing.Point(542, 2398);
            this.peugeot.Name = "peugeot";
            this.peugeot.Size = new System.Drawing.Size(262, 192);
            this.peugeot.TabIndex = 37;
            this.peugeot.Text = "Peugeot";
            this.peugeot.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.peugeot.UseVisualStyleBackColor = true;
            this.peugeot.Click += new System.EventHandler(this.peugeot_Click);
            // 
            // opel
            // 
            this.opel.Image = global::AutoService.Properties.Resources.png_transparent_opel_corsa_car_logo_opel_karl_opel_angle_emblem_logo22;
            this.opel.Location = new System.Drawing.Point(274, 2398);
            this.opel.Name = "opel";
            this.opel.Size = new System.Drawing.Size(262, 192);
            this.opel.TabIndex = 36;
            this.opel.Text = "Opel";
            this.opel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.opel.UseVisualStyleBackColor = true;
            this.opel.Click += new System.EventHandler(this.opel_Click);
            // 
            // nissan
            // 
            this.nissan.Image = global::AutoService.Properties.Resources.Nissan_logo;
            this.nissan.Location = new System.Drawing.Point(6, 2399);
            this.nissan.Name = "nissan";
            this.nissan.Size = new System.Drawing.Size(262, 192);
            this.nissan.TabIndex = 35;
            this.nissan.Text = "Nissan";
            this.nissan.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.nissan.UseVisualStyleBackColor = true;
            this.nissan.Click += new System.EventHandler(this.nissan_Click);
            // 
            // mitsubishi
            // 
            this.mitsubishi.Image = global::AutoService.Properties.Resources.Mitsubishi_logo;
            this.mitsubishi.Location = new System.Drawing.Point(542, 2201);
            this.mitsubishi.Name = "mitsubishi";
            this.mitsubishi.Size = new System.Drawing.Size(262, 192);
            this.mitsubishi.TabIndex = 34;
            this.mitsubishi.Text = "Mitsubishi";
            this.mitsubishi.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mitsubishi.UseVisualStyleBackColor = true;
            this.mitsubishi.Click += new System.EventHandler(this.mitsubishi_Click);
            // 
            // mini
            // 
            this.mini.Image = global::AutoService.Properties.Resources.Mini_logo_2001_1920x1080;
            this.mini.Location = new System.Drawing.Point(274, 2201);
            this.mini.Name = "mini";
            this.mini.Size = new System.Drawing.Size(262, 192);
            this.mini.TabIndex = 33;
            this.mini.Text = "MINI";
            this.mini.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mini.UseVisualStyleBackColor = true;
            this.mini.Click += new System.EventHandler(this.mini_Click);
            // 
            // mg
            // 
            this.mg.Image = global::AutoService.Properties.Resources.MG_logo_red_2010_1920x1080;
            this.mg.Location = new System.Drawing.Point(6, 2201);
            this.mg.Name = "mg";
            this.mg.Size = new System.Drawing.Size(262, 192);
            this.mg.TabIndex = 32;
            this.mg.Text = "MG";
            this.mg.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mg.UseVisualStyleBackColor = true;
            this.mg.Click += new System.EventHandler(this.mg_Click);
            // 
            // mercedes
            // 
            this.mercedes.Image = global::AutoService.Properties.Resources.mercedes_benz_9_logo_png_transparent;
            this.mercedes.Location = new System.Drawing.Point(542, 2003);
            this.mercedes.Name = "mercedes";
            this.mercedes.Size = new System.Drawing.Size(262, 192);
            this.mercedes.TabIndex = 33;
            this.mercedes.Text = "Mercedes-Benz";
            this.mercedes.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mercedes.UseVisualStyleBackColor = true;
            this.mercedes.Click += new System.EventHandler(this.mercedes_Click);
            // 
            // mazda
            // 
            this.mazda.Image = global::AutoService.Properties.Resources.Mazda_logo_1997_1920x1080;
            this.mazda.Location = new System.Drawing.Point(274, 2003);
            this.mazda.Name = "mazda";
            this.mazda.Size = new System.Drawing.Size(262, 192);
            this.mazda.TabIndex = 32;
            this.mazda.Text = "Mazda";
            this.mazda.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mazda.UseVisualStyleBackColor = true;
            this.mazda.Click += new System.EventHandler(this.mazda_Click);
            // 
            // lotus
            // 
            this.lotus.Image = global::AutoService.Properties.Resources.lotus_1_logo_png_transparent;
            this.lotus.Location = new System.Drawing.Point(6, 2003);
            this.lotus.Name = "lotus";
            this.lotus.Size = new System.Drawing.Size(262, 192);
            this.lotus.TabIndex = 31;
            this.lotus.Text = "Lotus";
            this.lotus.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lotus.UseVisualStyleBackColor = true;
            this.lotus.Click += new System.EventHandler(this.lotus_Click);
            // 
            // lexus
            // 
            this.lexus.Image = global::AutoService.Properties.Resources._580b57fcd9996e24bc43c48b;
            this.lexus.Location = new System.Drawing.Point(542, 1808);
            this.lexus.Name = "lexus";
            this.lexus.Size = new System.Drawing.Size(262, 192);
            this.lexus.TabIndex = 30;
            this.lexus.Text = "Lexus";
            this.lexus.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lexus.UseVisualStyleBackColor = true;
            this.lexus.Click += new System.EventHandler(this.lexus_Click);
            // 
            // landrover
            // 
            this.landrover.Image = global::AutoService.Properties.Resources.Land_Rover_logo;
            this.landrover.Location = new System.Drawing.Point(274, 1808);
            this.landrover.Name = "landrover";
            this.landrover.Size = new System.Drawing.Size(262, 192);
            this.landrover.TabIndex = 29;
            this.landrover.Text = "Land Rover";
            this.landrover.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.landrover.UseVisualStyleBackColor = true;
            this.landrover.Click += new System.EventHandler(this.landrover_Click);
            // 
            // lancia
            // 
            this.lancia.Image = global::AutoService.Properties.Resources._1200px_Lancia_Logo_svg;
            this.lancia.Location = new System.Drawing.Point(6, 1807);
            this.lancia.Name = "lancia";
            this.lancia.Size = new System.Drawing.Size(262, 192);
            this.lancia.TabIndex = 28;
            this.lancia.Text = "Lancia";
            this.lancia.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lancia.UseVisualStyleBackColor = true;
            this.lancia.Click += new System.EventHandler(this.lancia_Click);
            // 
            // kia
            // 
            this.kia.Image = global::AutoService.Properties.Resources.Kia_logo;
            this.kia.Location = new System.Drawing.Point(542, 1609);
            this.kia.Name = "kia";
            this.kia.Size = new System.Drawing.Size(262, 192);
            this.kia.TabIndex = 27;
            this.kia.Text = "Kia";
            this.kia.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.kia.UseVisualStyleBackColor = true;
            this.kia.Click += new System.EventHandler(this.kia_Click);
            // 
            // jeep
            // 
            this.jeep.Image = global::AutoService.Properties.Resources.jeep_logo_1993;
            this.jeep.Location = new System.Drawing.Point(274, 1609);
            this.jeep.Name = "jeep";
            this.jeep.Size = new System.Drawing.Size(262, 192);
            this.jeep.TabIndex = 26;
            this.jeep.Text = "Jeep";
            this.jeep.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.jeep.UseVisualStyleBackColor = true;
            this.jeep.Click += new System.EventHandler(this.jeep_Click);
            // 
            // jaguar
            // 
            this.jaguar.Image = global::AutoService.Properties.Resources.Jaguar_symbol_green_1920x1080;
            this.jaguar.Location = new System.Drawing.Point(6, 1609);
            this.jaguar.Name = "jaguar";
            this.jaguar.Size = new System.Drawing.Size(262, 192);
            this.jaguar.TabIndex = 25;
            this.jaguar.Text = "Jaguar";
            this.jaguar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.jaguar.UseVisualStyleBackColor = true;
            this.jaguar.Click += new System.EventHandler(this.jaguar_Click);
            // 
            // iveco
            // 
            this.iveco.Image = global::AutoService.Properties.Resources.iveco_1_logo_png_transparent;
            this.iveco.Location = new System.Drawing.Point(542, 1412);
            this.iveco.Name = "iveco";
            this.iveco.Size = new System.Drawing.Size(262, 192);
            this.iveco.TabIndex = 24;
            this.iveco.Text = "Iveco";
            this.iveco.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.iveco.UseVisualStyleBackColor = true;
            this.iveco.Click += new System.EventHandler(this.iveco_Click);
            // 
            // isuzu
            // 
            this.isuzu.Image = global::AutoService.Properties.Resources.Isuzu_logo_1974_3000x3000;
            this.isuzu.Location = new System.Drawing.Point(274, 1412);
            this.isuzu.Name = "isuzu";
            this.isuzu.Size = new System.Drawing.Size(262, 192);
            this.isuzu.TabIndex = 23;
            this.isuzu.Text = "Isuzu";
            this.isuzu.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.isuzu.UseVisualStyleBackColor = true;
            this.isuzu.Click += new System.EventHandler(this.isuzu_Click);
            // 
            // infiniti
            // 
            this.infiniti.Image = global::AutoService.Properties.Resources._580b57fcd9996e24bc43c483;
            this.infiniti.Location = new System.Drawing.Point(6, 1412);
            this.infiniti.Name = "infiniti";
            this.infiniti.Size = new System.Drawing.Size(262, 192);
            this.infiniti.TabIndex = 22;
            this.infiniti.Text = "Infiniti";
            this.infiniti.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.infiniti.UseVisualStyleBackColor = true;
            this.infiniti.Click += new System.EventHandler(this.infiniti_Click);
            // 
            // hyundai
            // 
            this.hyundai.Image = global::AutoService.Properties.Resources.png_transparent_hyundai_motor_company_car_logo_hyundai_starex_hyundai_emblem_text_trademark;
            this.hyundai.Location = new System.Drawing.Point(542, 1215);
            this.hyundai.Name = "hyundai";
            this.hyundai.Size = new System.Drawing.Size(262, 192);
            this.hyundai.TabIndex = 21;
            this.hyundai.Text = "Hyundai";
            this.hyundai.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.hyundai.UseVisualStyleBackColor = true;
            this.hyundai.Click += new System.EventHandler(this.hyundai_Click);
            // 
            // hummer
            // 
            this.hummer.Image = global::AutoService.Properties.Resources.Hummer_Logo;
            this.hummer.Location = new System.Drawing.Point(274, 1215);
            this.hummer.Name = "hummer";
            this.hummer.Size = new System.Drawing.Size(262, 192);
            this.hummer.TabIndex = 20;
            this.hummer.Text = "Hummer";
            this.hummer.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.hummer.UseVisualStyleBackColor = true;
            this.hummer.Click += new System.EventHandler(this.hummer_Click);
            // 
            // greatwall
            // 
            this.greatwall.Image = global::AutoService.Properties.Resources.png_transparent_great_wall_motors_logo_car_great_wall_of_china_logo_text_trademark_logo;
            this.greatwall.Location = new System.Drawing.Point(542, 1020);
            this.greatwall.Name = "greatwall";
            this.greatwall.Size = new System.Drawing.Size(262, 192);
            this.greatwall.TabIndex = 19;
            this.greatwall.Text = "Great Wall";
            this.greatwall.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.greatwall.UseVisualStyleBackColor = true;
            this.greatwall.Click += new System.EventHandler(this.greatwall_Click);
            // 
            // geely
            // 
            this.geely.Image = global::AutoService.Properties.Resources.Geely_logo_2003_2560x1600;
            this.geely.Location = new System.Drawing.Point(274, 1018);
            this.geely.Name = "geely";
            this.geely.Size = new System.Drawing.Size(262, 192);
            this.geely.TabIndex = 18;
            this.geely.Text = "Geely";
            this.geely.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.geely.UseVisualStyleBackColor = true;
            this.geely.Click += new System.EventHandler(this.geely_Click);
            // 
            // dodge
            // 
            this.dodge.Image = global::AutoService.Properties.Resources.Dodge_logo_1990_2100x2100;
            this.dodge.Location = new System.Drawing.Point(274, 820);
            this.dodge.Name = "dodge";
            this.dodge.Size = new System.Drawing.Size(262, 192);
            this.dodge.TabIndex = 17;
            this.dodge.Text = "Dodge";
            this.dodge.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dodge.UseVisualStyleBackColor = true;
            this.dodge.Click += new System.EventHandler(this.dodge_Click);
            // 
            // daewoo
            // 
            this.daewoo.Image = global::AutoService.Properties.Resources.png_clipart_daewoo_motors_car_daewoo_nubira_daewoo_lanos_car_emblem_text;
            this.daewoo.Location = new System.Drawing.Point(542, 622);
            this.daewoo.Name = "daewoo";
            this.daewoo.Size = new System.Drawing.Size(262, 192);
            this.daewoo.TabIndex = 16;
            this.daewoo.Text = "Daewoo";
            this.daewoo.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.daewoo.UseVisualStyleBackColor = true;
            this.daewoo.Click += new System.EventHandler(this.daewoo_Click);
            // 
            // dacia
            // 
            this.dacia.Image = global::AutoService.Properties.Resources.kisspng_automobile_dacia_car_dacia_sandero_renault_logan_5b39e168903c89_2155478215305199125908;
            this.dacia.Location = new System.Drawing.Point(274, 622);
            this.dacia.Name = "dacia";
            this.dacia.Size = new System.Drawing.Size(262, 192);
            this.dacia.TabIndex = 15;
            this.dacia.Text = "Dacia";
            this.dacia.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dacia.UseVisualStyleBackColor = true;
            this.dacia.Click += new System.EventHandler(this.dacia_Click);
            // 
            // chrysler
            // 
            this.chrysler.Image = global::AutoService.Properties.Resources.chrysler_logo_1998;
            this.chrysler.Location = new System.Drawing.Point(542, 424);
            this.chrysler.Name = "chrysler";
            this.chrysler.Size = new System.Drawing.Size(262, 192);
            this.chrysler.TabIndex = 14;
            this.chrysler.Text = "Chrysler";
            this.chrysler.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chrysler.UseVisualStyleBackColor = true;
            this.chrysler.Click += new System.EventHandler(this.chrysler_Click);
            // 
            // chery
            // 
            this.chery.Image = global::AutoService.Properties.Resources.Chery_logo_2013_3840x21606;
            this.chery.Location = new System.Drawing.Point(6, 424);
            this.chery.Name = "chery";
            this.chery.Size = new System.Drawing.Size(262, 192);
            this.chery.TabIndex = 13;
            this.chery.Text = "Chery";
            this.chery.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chery.UseVisualStyleBackColor = true;
            this.chery.Click += new System.EventHandler(this.chery_Click);
            // 
            // bentley
            // 
            this.bentley.Image = global::AutoService.Properties.Resources.bentley_logo_1400x800;
            this.bentley.Location = new System.Drawing.Point(6, 226);
            this.bentley.Name = "bentley";
            this.bentley.Size = new System.Drawing.Size(262, 192);
            this.bentley.TabIndex = 12;
            this.bentley.Text = "Bentley";
            this.bentley.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bentley.UseVisualStyleBackColor = true;
            this.bentley.Click += new System.EventHandler(this.bentley_Click);
            // 
            // acura
            // 
            this.acura.Image = global::AutoService.Properties.Resources._580b57fcd9996e24bc43c467;
            this.acura.Location = new System.Drawing.Point(6, 28);
            this.acura.Name = "acura";
            this.acura.Size = new System.Drawing.Size(262, 192);
            this.acura.TabIndex = 11;
            this.acura.Text = "Acura";
            this.acura.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.acura.UseVisualStyleBackColor = true;
            this.acura.Click += new System.EventHandler(this.acura_Click);
            // 
            // romeo
            // 
            this.romeo.Image = global::AutoService.Properties.Resources.alfa_romeo_logo_3;
            this.romeo.Location = new System.Drawing.Point(274, 28);
            this.romeo.Name = "romeo";
            this.romeo.Size = new System.Drawing.Size(262, 192);
            this.romeo.TabIndex = 0;
            this.romeo.Text = "\r\nAlfa Romeo";
            this.romeo.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.romeo.UseVisualStyleBackColor = true;
            this.romeo.Click += new System.EventHandler(this.romeo_Click);
            // 
            // honda
            // 
            this.honda.Image = global::AutoService.Properties.Resources._2000px_Honda_Logo1;
            this.honda.Location = new System.Drawing.Point(6, 1215);
            this.honda.Name = "honda";
            this.honda.Size = new System.Drawing.Size(262, 192);
            this.honda.TabIndex = 9;
            this.honda.Text = "Honda";
            this.honda.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.honda.UseVisualStyleBackColor = true;
            this.honda.Click += new System.EventHandler(this.honda_Click);
            // 
            // ford
            // 
            this.ford.Image = global::AutoService.Properties.Resources.Ford_Motor_Company_Logo;
            this.ford.Location = new System.Drawing.Point(6, 1018);
            this.ford.Name = "ford";
            this.ford.Size = new System.Drawing.Size(262, 192);
            this.ford.TabIndex = 8;
            this.ford.Text = "Ford";
            this.ford.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ford.UseVisualStyleBackColor = true;
            this.ford.Click += new System.EventHandler(this.ford_Click);
            // 
            // fiat
            // 
            this.fiat.Image = global::AutoService.Properties.Resources.Fiat_logo_2006_1920x1080;
            this.fiat.Location = new System.Drawing.Point(542, 820);
            this.fiat.Name = "fiat";
            this.fiat.Size = new System.Drawing.Size(262, 192);
            this.fiat.TabIndex = 7;
            this.fiat.Text = "Fiat";
            this.fiat.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.fiat.UseVisualStyleBackColor = true;
            this.fiat.Click += new System.EventHandler(this.fiat_Click);
            // 
            // daihatsu
            // 
            this.daihatsu.Image = global::AutoService.Properties.Resources.Daihatsu_logo_1977_red_1600x1310;
            this.daihatsu.Location = new System.Drawing.Point(6, 820);
            this.daihatsu.Name = "daihatsu";
            this.daihatsu.Size = new System.Drawing.Size(262, 192);
            this.daihatsu.TabIndex = 6;
            this.daihatsu.Text = "Daihatsu";
            this.daihatsu.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.daihatsu.UseVisualStyleBackColor = true;
            this.daihatsu.Click += new System.EventHandler(this.daihatsu_Click);
            // 
            // citroen
            // 
            this.citroen.Image = global::AutoService.Properties.Resources.Citroen_logo_2009;
            this.citroen.Location = new System.Drawing.Point(6, 622);
            this.citroen.Name = "citroen";
            this.citroen.Size = new System.Drawing.Size(262, 192);
            this.citroen.TabIndex = 5;
            this.citroen.Text = "Citroen";
            this.citroen.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.citroen.UseVisualStyleBackColor = true;
            this.citroen.Click += new System.EventHandler(this.citroen_Click);
            // 
            // chevrolet
            // 
            this.chevrolet.Image = global::AutoService.Properties.Resources.Chevrolet_new_logo;
            this.chevrolet.Location = new System.Drawing.Point(274, 424);
            this.chevrolet.Name = "chevrolet";
            this.chevrolet.Size = new System.Drawing.Size(262, 192);
            this.chevrolet.TabIndex = 4;
            this.chevrolet.Text = "Chevrolet";
            this.chevrolet.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chevrolet.UseVisualStyleBackColor = true;
            this.chevrolet.Click += new System.EventHandler(this.chevrolet_Click);
            // 
            // cadillac
            // 
            this.cadillac.Image = global::AutoService.Properties.Resources.cadillac_logo_2014_full;
            this.cadillac.Location = new System.Drawing.Point(542, 226);
            this.cadillac.Name = "cadillac";
            this.cadillac.Size = new System.Drawing.Size(262, 192);
            this.cadillac.TabIndex = 3;
            this.cadillac.Text = "Cadillac";
            this.cadillac.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cadillac.UseVisualStyleBackColor = true;
            this.cadillac.Click += new System.EventHandler(this.cadillac_Click);
            // 
            // bmw
            // 
            this.bmw.Image = global::AutoService.Properties.Resources.bmw_logo_png_transparent;
            this.bmw.Location = new System.Drawing.Point(274, 226);
            this.bmw.Name = "bmw";
            this.bmw.Size = new System.Drawing.Size(262, 192);
            this.bmw.TabIndex = 2;
            this.bmw.Text = "BMW";
            this.bmw.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bmw.UseVisualStyleBackColor = true;
            this.bmw.Click += new System.EventHandler(this.bmw_Click);
            // 
            // audi
            // 
            this.audi.Image = global::AutoService.Properties.Resources.png_transparent_audi_car_bmw_mercedes_benz_logo_audi_company_text_trademark;
            this.audi.Location = new System.Drawing.Point(542, 28);
            this.audi.Name = "audi";
            this.audi.Size = new System.Drawing.Size(262, 192);
            this.audi.TabIndex = 1;
            this.audi.Text = "\r\n\r\n\r\n\r\nAudi";
            this.audi.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.audi.UseVisualStyleBackColor = true;
            this.audi.Click += new System.EventHandler(this.audi_Click);
            // 
            // brands
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(835, 537);
            this.Controls.Add(this.groupBox1);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("Form3.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form3";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Вибір марки автомобіля";
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button romeo;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button audi;
        private System.Windows.Forms.Button bmw;
        private System.Windows.Forms.Button cadillac;
        private System.Windows.Forms.Button chevrolet;
        private System.Windows.Forms.Button citroen;
        private System.Windows.Forms.Button daihatsu;
        private System.Windows.Forms.Button fiat;
        private System.Windows.Forms.Button ford;
        private System.Windows.Forms.Button honda;
        private System.Windows.Forms.Button acura;
        private System.Windows.Forms.Button bentley;
        private System.Windows.Forms.Button chery;
        private System.Windows.Forms.Button chrysler;
        private System.Windows.Forms.Button dacia;
        private System.Windows.Forms.Button daewoo;
        private System.Windows.Forms.Button dodge;
        private System.Windows.Forms.Button geely;
        private System.Windows.Forms.Button greatwall;
        private System.Windows.Forms.Button hummer;
        private System.Windows.Forms.Button hyundai;
        private System.Windows.Forms.Button infiniti;
        private System.Windows.Forms.Button isuzu;
        private System.Windows.Forms.Button iveco;
        private System.Windows.Forms.Button jaguar;
        private System.Windows.Forms.Button jeep;
        private System.Windows.Forms.Button kia;
        private System.Windows.Forms.Button lancia;
        private System.Windows.Forms.Button landrover;
        private System.Windows.Forms.Button lexus;
        private System.Windows.Forms.Button lotus;
        private System.Windows.Forms.Button mazda;
        private System.Windows.Forms.Button mercedes;
        private System.Windows.Forms.Button mg;
        private System.Windows.Forms.Button mini;
        private System.Windows.Forms.Button mitsubishi;
        private System.Windows.Forms.Button nissan;
        private System.Windows.Forms.Button opel;
        private System.Windows.Forms.Button peugeot;
        private System.Windows.Forms.Button porsche;
        private System.Windows.Forms.Button renault;
        private System.Windows.Forms.Button saab;
        private System.Windows.Forms.Button seat;
        private System.Windows.Forms.Button skoda;
        private System.Windows.Forms.Button smart;
        private System.Windows.Forms.Button ssangyong;
        private System.Windows.Forms.Button subaru;
        private System.Windows.Forms.Button suzuki;
        private System.Windows.Forms.Button tesla;
        private System.Windows.Forms.Button toyota;
        private System.Windows.Forms.Button volkswagen;
        private System.Windows.Forms.Button volvo;
        private System.Windows.Forms.Button lada;
        private System.Windows.Forms.Button azlk;
        private System.Windows.Forms.Button gaz;
        private System.Windows.Forms.Button zaz;
        private System.Windows.Forms.Button other;
    }
}
